/*
 * Checks the window's charts end to end: the time tree's periods, moving by Prev, Next and Up,
 * drilling down by column click, the legend toggle and cursors, the display options, saving and
 * exporting, ranking, custom intervals and Refresh. Each test fills a fresh stats file, opens a
 * StatsWindow, acts through its helpers (which pump messages until each load ends) and asserts on
 * chart values, titles and axis texts. Modal windows are answered by handlers queued before the
 * click that opens them. Expected dates are built with the current culture's patterns, as the
 * titles are.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NLStatsIo;
using Xunit;

public class WindowTests
{
	private static readonly DateTime Today = DateTime.Today;
	private static readonly int LastYear = Today.Year - 1;
	private static readonly DateTimeFormatInfo Format = CultureInfo.CurrentCulture.DateTimeFormat;

	/// <summary>
	/// Formats with the culture's short date pattern, so titles compare for any locale.
	/// </summary>
	private static string Date(DateTime t)
	{
		return t.ToString(Format.ShortDatePattern);
	}

	private static string Time(DateTime t)
	{
		return t.ToString(Format.ShortTimePattern);
	}

	[Fact]
	public void TimeTreeNodesLoadTheirPeriodsAndSelectTheShownNode()
	{
		StatsFile.Create();
		// Hour 3 holds 100 at 3:10 and 200 at 3:50, hour 5 holds 300, and yesterday holds 7 at
		// 1:00.
		StatsFile.Add(Today.AddHours(3).AddMinutes(10), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		StatsFile.Add(Today.AddHours(3).AddMinutes(50), "/usr/bin/wget", "daemon", "8.8.8.8", 200, 20);
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 300, 30);
		StatsFile.Add(Today.AddDays(-1).AddHours(1), "/usr/bin/curl", "root", "8.8.8.8", 7, 1);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			double[] dl = w.Values("DL");
			Assert.Equal(24, dl.Length);
			// Hour 3 sums to 100 + 200 = 300; yesterday's 7 is not in today.
			Assert.Equal(new double[] { 300, 300 }, new[] { dl[3], dl[5] });
			Assert.Equal(600, dl.Sum());
			Assert.Equal(60, w.Values("UL").Sum());
			Assert.Equal(Date(Today), w.Title);
			Assert.Equal("Time [Hours]", w.Area.AxisX.Title);
			Assert.Equal("Transferred data [Bytes]", w.Area.AxisY.Title);
			Assert.Equal("Download (Total 600.00 B)", w.Chart.Legends[0].CustomItems[0].Name);
			Assert.Equal("Upload (Total 60.00 B)", w.Chart.Legends[0].CustomItems[1].Name);
			NLStatsTimeTreeViewNode shown = (NLStatsTimeTreeViewNode)w.Tree.SelectedNode;
			Assert.Equal(StatsType.Day, shown.Type);
			Assert.Equal(Today, shown.Time);

			w.Select(w.Node("Yesterday"));
			Assert.Equal(7, w.Values("DL")[1]);

			w.Select(w.Node("This Month"));
			// A month has a column per day, and today's 600 sits at index Day − 1.
			Assert.Equal(DateTime.DaysInMonth(Today.Year, Today.Month), w.Values("DL").Length);
			Assert.Equal(600, w.Values("DL")[Today.Day - 1]);
			Assert.Equal("Time [Days]", w.Area.AxisX.Title);

			w.Select(w.Node("Last Month"));
			Assert.Equal(DateTime.DaysInMonth(Today.AddMonths(-1).Year, Today.AddMonths(-1).Month), w.Values("DL").Length);

			w.Select(w.Node("This Year"));
			Assert.Equal(12, w.Values("DL").Length);
			// Yesterday's 7 falls in this month only when today is not the first.
			Assert.Equal(600 + (Today.Day > 1 ? 7 : 0), w.Values("DL")[Today.Month - 1]);
			Assert.Equal("Time [Months]", w.Area.AxisX.Title);
			Assert.Equal(StatsType.Year, ((NLStatsTimeTreeViewNode)w.Tree.SelectedNode).Type);

			w.Show(StatsType.Hour, Today.AddHours(3));
			// An hour has six ten-minute columns: 3:10 lands at index 1 and 3:50 at index 5.
			Assert.Equal(new double[] { 0, 100, 0, 0, 0, 200 }, w.Values("DL"));
			Assert.Equal("Time [Minutes]", w.Area.AxisX.Title);
			Assert.Equal(Time(Today.AddHours(3)) + " to " + Time(Today.AddHours(4)), w.Title);
		}
	}

	[Fact]
	public void PrevAndNextMoveByTheShownPeriodAcrossMidnightMonthAndYearEnds()
	{
		// Transfers at 23:30 last New Year's Eve (100) and 00:20 on New Year's Day (50) sit on
		// both sides of a year end.
		DateTime eve = new DateTime(LastYear, 12, 31, 23, 0, 0);
		StatsFile.Create();
		StatsFile.Add(eve.AddMinutes(30), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		StatsFile.Add(eve.AddMinutes(80), "/usr/bin/curl", "root", "8.8.8.8", 50, 5);
		using (StatsWindow w = new StatsWindow())
		{
			w.Show(StatsType.Hour, eve);
			w.Click("buttonNextPeriod");
			// Next leaves hour 23 for hour 0 of the new year; 00:20 lands at column 2.
			Assert.Equal(new double[] { 0, 0, 50, 0, 0, 0 }, w.Values("DL"));
			Assert.Equal(eve.AddHours(1), ((NLStatsTimeTreeViewNode)w.Tree.SelectedNode).Time);
			w.Click("buttonPrevPeriod");
			// Prev returns to hour 23, where 23:30 is column 3.
			Assert.Equal(100, w.Values("DL")[3]);

			w.Show(StatsType.Day, new DateTime(LastYear, 1, 31));
			w.Click("buttonNextPeriod");
			Assert.Equal(Date(new DateTime(LastYear, 2, 1)), w.Title);

			w.Show(StatsType.Month, new DateTime(LastYear, 12, 1));
			w.Click("buttonNextPeriod");
			// Next from December shows January's 31 days with 50 on the first.
			Assert.Equal(31, w.Values("DL").Length);
			Assert.Equal(50, w.Values("DL")[0]);
			w.Click("buttonPrevPeriod");
			Assert.Equal(100, w.Values("DL")[30]);

			w.Show(StatsType.Year, new DateTime(LastYear, 1, 1));
			w.Click("buttonNextPeriod");
			Assert.Equal(Today.Year.ToString(), w.Title);
			Assert.Equal(50, w.Values("DL")[0]);
		}
	}

	[Fact]
	public void UpWidensHourToDayToWeekToMonthToYear()
	{
		DateTime day = new DateTime(LastYear, 3, 12);
		// Steps back to Sunday, the week start that the Up view's title expects.
		DateTime weekStart = day.AddDays(-(int)day.DayOfWeek);
		StatsFile.Create();
		StatsFile.Add(day.AddHours(10).AddMinutes(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		using (StatsWindow w = new StatsWindow())
		{
			w.Show(StatsType.Hour, day.AddHours(10));
			w.Click("buttonUp");
			Assert.Equal(Date(day), w.Title);
			Assert.Equal(100, w.Values("DL")[10]);
			w.Click("buttonUp");
			// After the day, Up shows the seven days from Sunday; 10:05 on the 12th lands at its
			// weekday's column.
			Assert.Equal(Date(weekStart) + " to " + Date(weekStart.AddDays(6)), w.Title);
			Assert.Equal(100, w.Values("DL")[(int)day.DayOfWeek]);
			w.Click("buttonUp");
			Assert.Equal(new DateTime(LastYear, weekStart.Month, 1).ToString(Format.YearMonthPattern), w.Title);
			w.Click("buttonUp");
			Assert.Equal(LastYear.ToString(), w.Title);
			// In the year view March is column 2.
			Assert.Equal(100, w.Values("DL")[2]);
		}
	}

	[Fact]
	public void ColumnClickDrillsDownAndLegendClickTogglesItsSeries()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5).AddMinutes(25), "/usr/bin/curl", "root", "8.8.8.8", 100, 900);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			w.Mouse("Click", w.Where(ChartElementType.DataPoint, 5));
			Assert.Equal(Time(Today.AddHours(5)) + " to " + Time(Today.AddHours(6)), w.Title);
			// Clicking hour 5's column shows 5:00–6:00, where 5:25 falls in column 2.
			Assert.Equal(100, w.Values("DL")[2]);

			w.Mouse("Click", w.Where(ChartElementType.LegendItem, 1));
			Assert.False(w.Chart.Series["UL"].Enabled);
			// With Upload hidden the axis maximum follows Download's 100 instead of Upload's 900.
			Assert.Equal(100, w.Area.AxisY.Maximum);
			w.Mouse("Click", w.Where(ChartElementType.LegendItem, 1));
			Assert.True(w.Chart.Series["UL"].Enabled);
			Assert.Equal(900, w.Area.AxisY.Maximum);

			w.Click("buttonUp");
			w.Click("buttonUp");
			// Two Ups give the week; clicking today's weekday column shows today.
			w.Mouse("Click", w.Where(ChartElementType.DataPoint, (int)Today.DayOfWeek));
			Assert.Equal(Date(Today), w.Title);
		}
	}

	[Fact]
	public void HandCursorMarksClickableColumnsAndLegendItems()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			w.Mouse("Move", w.Where(ChartElementType.DataPoint, 5));
			Assert.Equal(Cursors.Hand, w.Form.Cursor);
			w.Mouse("Move", new System.Drawing.Point(1, 1));
			Assert.Equal(Cursors.Default, w.Form.Cursor);
			w.Mouse("Move", w.Where(ChartElementType.LegendItem, 0));
			Assert.Equal(Cursors.Hand, w.Form.Cursor);

			w.Show(StatsType.Hour, Today.AddHours(5));
			w.Mouse("Move", w.Where(ChartElementType.DataPoint, 0));
			// An hour's columns do not drill further, so they get no hand cursor.
			Assert.Equal(Cursors.Default, w.Form.Cursor);
		}
	}

	[Fact]
	public void OptionsRestyleTheChartWithoutANewLoad()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 3000, 10);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			w.Get<CheckBox>("checkBoxStacked").Checked = true;
			w.Get<CheckBox>("checkBoxShowBits").Checked = true;
			w.Get<CheckBox>("checkBoxScaleBreak").Checked = true;
			w.Get<CheckBox>("checkBox3D").Checked = true;
			// No option started a load; each restyles the shown chart.
			Assert.False(w.Loading);
			Assert.Equal(SeriesChartType.StackedColumn, w.Chart.Series[0].ChartType);
			Assert.Equal(SeriesChartType.StackedColumn, w.Chart.Series[1].ChartType);
			Assert.Equal(AxisEnabled.True, w.Area.AxisY2.Enabled);
			Assert.Equal("Transferred data [KiloBits]", w.Area.AxisY2.Title);
			// The second axis shows bits: its maximum is the byte axis' times 8.
			Assert.Equal(w.Area.AxisY.Maximum * 8, w.Area.AxisY2.Maximum, 6);
			Assert.True(w.Area.AxisY.ScaleBreakStyle.Enabled);
			Assert.True(w.Area.Area3DStyle.Enable3D);

			w.Get<CheckBox>("checkBoxShowBits").Checked = false;
			w.Get<CheckBox>("checkBoxStacked").Checked = false;
			Assert.Equal(AxisEnabled.False, w.Area.AxisY2.Enabled);
			Assert.Equal(SeriesChartType.Column, w.Chart.Series[0].ChartType);
			Assert.Equal(SeriesChartType.Column, w.Chart.Series[1].ChartType);
		}
	}

	[Fact]
	public void SaveWritesTheChartInTheFormatOfTheFileEnding()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			foreach (string ending in new[] { "png", "jpg", "emf", "svg" })
			{
				StatsWindow.AnswerFileDialog(Path.Combine(dir, "chart." + ending));
				w.Get<Button>("buttonSave").PerformClick();
			}
			// The first bytes are the PNG signature and the JPEG start marker.
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Path.Combine(dir, "chart.png")).Take(4));
			Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(dir, "chart.jpg")).Take(2));
			// An EMF header holds its signature at byte offset 40.
			Assert.Equal(" EMF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(dir, "chart.emf")), 40, 4));
			// Any other ending is written as a bitmap.
			Assert.Equal(new byte[] { (byte)'B', (byte)'M' }, File.ReadAllBytes(Path.Combine(dir, "chart.svg")).Take(2));
		}
	}

	/// <summary>
	/// The save dialog is modal, so its answer is queued before the click.
	/// </summary>
	private static string[] Export(StatsWindow w)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
		StatsWindow.AnswerFileDialog(file);
		w.Get<Button>("buttonExport").PerformClick();
		return File.ReadAllLines(file);
	}

	[Fact]
	public void ExportWritesEveryTimeColumnOrTheRankedRows()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		StatsFile.Add(Today.AddHours(6), "/usr/bin/wget", "root", "8.8.8.8", 300, 30);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			string[] lines = Export(w);
			Assert.Equal("DataIn,DataOut,TimeStart,DateStart,TimeEnd,DateEnd", lines[0]);
			// A header and 24 hourly rows; row 6 is hour 5 because the header is row 0.
			Assert.Equal(25, lines.Length);
			DateTime five = Today.AddHours(5);
			Assert.Equal("100,10," + five.ToLongTimeString() + ", " + five.ToShortDateString() + "," + five.AddHours(1).ToLongTimeString() + ", " + five.ToShortDateString(), lines[6]);

			w.Get<ComboBox>("comboBoxSortByType").SelectedIndex = 1;
			w.Click("buttonShowChartSorting");
			lines = Export(w);
			// Index 1 ranks Apps by download: wget's 300 before curl's 100, and the header gains
			// Application.
			Assert.Equal(new[] { "DataIn,DataOut,TimeStart,DateStart,TimeEnd,DateEnd,Application", "300,30", "100,10" },
				new[] { lines[0], lines[1].Substring(0, 6), lines[2].Substring(0, 6) });
			Assert.Equal(3, lines.Length);
			// A ranked row spans the whole day, ending at 23:59:59, and names the full path.
			Assert.EndsWith(Today.AddDays(1).AddSeconds(-1).ToLongTimeString() + ", " + Today.ToShortDateString() + ", /usr/bin/wget", lines[1]);
		}
	}

	[Fact]
	public void SortingRanksTheTopApplicationsOrUsersOfThePeriod()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(1), "/usr/bin/curl", "root", "8.8.8.8", 100, 900);
		StatsFile.Add(Today.AddHours(2), "/usr/bin/wget", "daemon", "8.8.8.8", 300, 30);
		StatsFile.Add(Today.AddHours(3), "/usr/bin/ssh", "daemon", "8.8.8.8", 200, 20);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			w.Get<ComboBox>("comboBoxSortByType").SelectedIndex = 1;
			w.Get<NumericUpDown>("numericUpDownRows").Value = 2;
			w.Click("buttonShowChartSorting");
			// Apps by download with two rows keep wget (300) and ssh (200) and drop curl (100);
			// labels are file names.
			Assert.Equal(new[] { "wget", "ssh" }, new[] { w.Chart.Series["DL"].Points[0].AxisLabel, w.Chart.Series["DL"].Points[1].AxisLabel });
			Assert.Equal(new double[] { 300, 200 }, w.Values("DL"));
			Assert.Equal("Applications by Download", w.Area.AxisX.Title);

			w.Get<ComboBox>("comboBoxSortByType").SelectedIndex = 4;
			w.Click("buttonShowChartSorting");
			Assert.Equal(new[] { "root", "daemon" }, new[] { w.Chart.Series["UL"].Points[0].AxisLabel, w.Chart.Series["UL"].Points[1].AxisLabel });
			// Users by upload: root has 900 and daemon 30 + 20 = 50.
			Assert.Equal(new double[] { 900, 50 }, w.Values("UL"));
			Assert.Equal("Users by Upload", w.Area.AxisX.Title);
		}
	}

	private static void ShowInterval(StatsWindow w, DateTime start, DateTime end, int units)
	{
		w.Get<DateTimePicker>("dateTimePickerStartDate").Value = start.Date;
		w.Get<DateTimePicker>("dateTimePickerStartTime").Value = start;
		w.Get<DateTimePicker>("dateTimePickerEndDate").Value = end.Date;
		w.Get<DateTimePicker>("dateTimePickerEndTime").Value = end;
		// The units index follows the list Hour, Day, Month, Year.
		w.Get<ComboBox>("comboBoxIntervalUnits").SelectedIndex = units;
		w.Click("buttonShowChartInterval");
	}

	[Fact]
	public void TimeIntervalShowsItsUnitsAndRefusesAnEmptyOrReversedInterval()
	{
		DateTime day = new DateTime(LastYear, 1, 30);
		StatsFile.Create();
		StatsFile.Add(day.AddHours(10).AddMinutes(30), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		// Day + 32 is 1:00 on 3 March: the second transfer of 50.
		StatsFile.Add(day.AddDays(32).AddHours(1), "/usr/bin/curl", "root", "8.8.8.8", 50, 5);
		using (StatsWindow w = new StatsWindow())
		{
			ShowInterval(w, day.AddHours(9), day.AddDays(2), 1);
			// Days from 9:00 on the 30th to the first of February give three columns, and the
			// title starts at the whole day.
			Assert.Equal(new double[] { 100, 0, 0 }, w.Values("DL"));
			Assert.Equal(Date(day) + " to " + Date(day.AddDays(2)), w.Title);
			Assert.False(w.Get<Button>("buttonNextPeriod").Enabled);

			ShowInterval(w, day.AddHours(9), day.AddHours(12), 0);
			// Hours 9 to 12 give four columns; 10:30 lands in column 1.
			Assert.Equal(new double[] { 0, 100, 0, 0 }, w.Values("DL"));

			ShowInterval(w, day, day.AddMonths(2), 2);
			// Months January to March: 100, then 0 for February, then 50.
			Assert.Equal(new double[] { 100, 0, 50 }, w.Values("DL"));
			Assert.Equal("Time [Months]", w.Area.AxisX.Title);

			ShowInterval(w, day, Today, 3);
			// Years give two columns, last year's holding both transfers: 100 + 50.
			Assert.Equal(new double[] { 150, 0 }, w.Values("DL"));
			Assert.Equal(Date(new DateTime(LastYear, 1, 1)) + " to " + Date(new DateTime(Today.Year, 1, 1)), w.Title);

			// The message box is modal, so its answer is queued first; the handler fills the
			// returned cell when it closes the box.
			string[] message = StatsWindow.AnswerMessageBox();
			ShowInterval(w, day.AddDays(1), day, 1);
			Assert.Equal("Invalid time/date.", message[0]);
			// Both ends round to the same day.
			message = StatsWindow.AnswerMessageBox();
			ShowInterval(w, day.AddHours(9), day.AddHours(15), 1);
			Assert.Equal("Invalid time/date.", message[0]);
			// A refused interval keeps the previous two-column year chart.
			Assert.Equal(2, w.Values("DL").Length);
		}
	}

	[Fact]
	public void RefreshReloadsWhatTheServiceHoldsNow()
	{
		StatsFile.Create();
		StatsFile.Add(Today.AddHours(5), "/usr/bin/curl", "root", "8.8.8.8", 100, 10);
		using (StatsWindow w = new StatsWindow())
		{
			w.Select(w.Node("Today"));
			StatsFile.Add(Today.AddHours(5).AddMinutes(1), "/usr/bin/curl", "root", "8.8.8.8", 20, 2);
			w.Click("buttonRefresh");
			// Refresh adds the 20 written after the first load: 100 + 20 at hour 5.
			Assert.Equal(120, w.Values("DL")[5]);
		}
	}
}
