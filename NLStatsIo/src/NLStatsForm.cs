using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NLClientAppLib;
using NLBaseCliLib;
using System.IO;
using System.Xml;

namespace NLStatsIo
{
	public partial class NLStatsForm : Form
	{
		#region Private Members

		private INLNode _node;
		private NLBaseClient _bc;
		private NLClient _client;
		private Timer _timer = new Timer();
		private Stats stats;
        private bool chartStacked;
		private bool chartShowbits;
		private bool chartScaleBreak;
		private bool chart3D;
		private bool _forceGC;
		private bool recvDataInProgress;
		private bool nodeChanged;
		private StatsSessionProperties statsSessProps;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartStats;
		private System.Windows.Forms.Button buttonNextPeriod;
		private System.Windows.Forms.Button buttonPrevPeriod;
		private System.Windows.Forms.CheckBox checkBoxStacked;
		private System.Windows.Forms.CheckBox checkBoxShowBits;
		private System.Windows.Forms.CheckBox checkBoxScaleBreak;
		private System.Windows.Forms.CheckBox checkBox3D;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.TreeView treeViewStatsTime;
		private System.Windows.Forms.Button buttonFilters;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.LinkLabel linkLabelFilters;
		private System.Windows.Forms.GroupBox groupBoxTimePeriod;
		private System.Windows.Forms.GroupBox groupBoxTimeInterval;
		private System.Windows.Forms.NumericUpDown numericUpDownRows;
		private System.Windows.Forms.Label labelSortBy;
		private System.Windows.Forms.Label labelNumOfRows;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
		private System.Windows.Forms.Label labelTimeIntervalStart;
		private System.Windows.Forms.Label labelTimeIntervalEnd;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		private System.Windows.Forms.Button buttonShowChartInterval;
		private System.Windows.Forms.Label labelTimeIntervalUnits;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.GroupBox groupBoxSorting;
		private System.Windows.Forms.Button buttonShowChartSorting;
		private System.Windows.Forms.ComboBox comboBoxSortByType;
		private System.Windows.Forms.ComboBox comboBoxIntervalUnits;
		private System.Windows.Forms.GroupBox groupBoxChartOptions;

		#endregion Private Members

		#region Constructors

		public NLStatsForm()
		{
			InitializeComponent();

			this.treeViewStatsTime.AfterSelect += new TreeViewEventHandler(this.treeViewStatsTime_AfterSelect);
		}

		#endregion Constructors

		#region Private Methods

		private ulong DateTimeToUnixTime(DateTime value)
		{
			// Seconds since the Unix epoch, measured against the epoch expressed in local time.
			// The result is therefore comparable with the Start column only if that column uses
			// the same local-based reckoning.
			TimeSpan t = value - new System.DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();

			// DST FIX
			TimeZone tz = TimeZone.CurrentTimeZone;
			// In daylight saving time the local offset is larger by the DST delta, typically one
			// hour. Subtracting it keeps summer and winter timestamps on the same scale, for
			// example removing 3600 s from a July value.
			if (tz.IsDaylightSavingTime(value))
			{
				System.Globalization.DaylightTime dt = tz.GetDaylightChanges(value.Year);
				t -= dt.Delta;
			}

			// A time before the epoch would give a negative TotalSeconds, which does not fit a
			// ulong.
			return (ulong)t.TotalSeconds;
		}

        private string GetLangString(string id, string defVal)
        {
            string langStr = "";

            if (_client == null)
                langStr = defVal;
            else
                langStr = _client.GetLangString(id);

            if (langStr == null || langStr.Equals(""))
                return defVal;

            return langStr;
        }

		private void NLStatsForm_Load(object sender, EventArgs e)
		{

			this.Disposed += new EventHandler(this.NLStatsForm_Disposed);

            _timer.Interval = 1000;
			_timer.Tick += new System.EventHandler(this._gcTimer_Tick);
			_timer.Start();
        }

		/// <summary>
		/// Collections are deferred to this one-second timer, so they never run inside the
		/// node-change handler itself.
		/// </summary>
		private void _gcTimer_Tick(object sender, EventArgs e)
		{
			if (_forceGC)
			{
				GC.Collect();
				_forceGC = false;
			}
		}

		private void NLStatsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void SetNode(INLNode node)
		{

            String nodePath = null;

            // Reselecting the same node does nothing, so the current view and filters are kept.
            if (object.ReferenceEquals(_node, node) == true)
                return;

            _node = node;

            if (node != null)
            {
                // Set filters

				INLNode tmpNode = node;

                // Connection and instance nodes are walked up to their owning node. Only an
                // application node yields a path filter.
                while (tmpNode is INLCnnNode || tmpNode is INLInstNode)
                {
                    tmpNode = tmpNode.ParentNode;
                }

                if (tmpNode is INLAppNode)
                {
					INLAppNode appNode = tmpNode as INLAppNode;
					nodePath = appNode.FilePath;
                }

                // A load is already running, so the new node is only flagged.
                // baseCli_OnStatsSelect restarts the load when the next answer arrives, instead of
                // starting a second concurrent sequence of selects.
                if (recvDataInProgress == true)
                {
					nodeChanged = true;
					_forceGC = true;
                    return;
                }

                System.DateTime now = System.DateTime.Today;

                // A node change resets the view to today, and filters only by that application
                // when one was found.
                stats = new Stats(StatsType.Day, now);

                if (nodePath != null)
                {
                    if (stats.Filters == null)
                    {
                        stats.Filters = new StatsFilters();
                    }

                    stats.Filters.Apps = new StatsApp[1];
                    stats.Filters.Apps[0] = new StatsApp(nodePath);
                }

                GetAndDisplayStats();


            }

			// A null node skips loading but still schedules a collection on the next tick.
			_forceGC = true;

		}

		/// <summary>
		/// Entry point for the host's node selection. Exceptions are shown rather than thrown back
		/// into the caller.
		/// </summary>
		public void client_OnNodeSelected(object nodeObj)
		{
			try
			{
				INLNode node = (INLNode)nodeObj;

				this.SetBaseClient(node == null ? null : node.BaseClient);

				if (!object.ReferenceEquals(this._node, node))
				{
					this.SetNode(node);
				}
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// This is the callback for an asynchronous select. If the node changed while results were
		/// arriving, this answer belongs to the old query, so it is dropped and a fresh load starts
		/// for the new selection.
		/// </summary>
		private void baseCli_OnStatsSelect(NLBaseClient BaseClient, string xml)
		{

			if (nodeChanged == true)
			{

				// Both flags must be cleared before the restart, because GetAndDisplayStats_START
				// returns immediately while recvDataInProgress is set. The load restarts for the
				// node selected meanwhile, which SetNode then takes as a new node.
				nodeChanged = false;
				recvDataInProgress = false;

				INLNode node = _node;
				_node = null;
				SetNode(node);
            }
            else
            {
				GetAndDisplayStats_UPDATE(xml);
			}
		}

		public void ConnectToLocalBaseClient()
		{
			NLBaseClient baseCli = new NLBaseClientClass();

			if (baseCli == null)
			{
				MessageBox.Show("Cannot create NLBaseClientClass");
			}

			baseCli.Connect();
			// The wait is capped at 4000 ms, and SetBaseClient runs whether or not the connection
			// completed.
			baseCli.WaitConnected(4000);

			this.SetBaseClient(baseCli);
        }

		/// <summary>
		/// Called by ShowStatsWindow: keeps the host's client, follows its node selection, fills the
		/// captions, the time tree and the lists, and connects to the local service.
		/// </summary>
		public void SetClient(NLClient client)
		{
			_client = client;
			_client.OnNodeSelected += new _INLClientEvents_OnNodeSelectedEventHandler(this.client_OnNodeSelected);

			SetAllLangStrings();
			GenerateTreeView();
			GenerateAllComponents();
			ConnectToLocalBaseClient();
		}

		/// <summary>
		/// Moves the select answers and state changes from the old base client to the new one.
		/// </summary>
		private void SetBaseClient(NLBaseClient baseClient)
		{
			if (object.ReferenceEquals(_bc, baseClient))
				return;

			if (_bc != null)
			{
				_bc.OnStatsSelect -= new _INLBaseClientEvents_OnStatsSelectEventHandler(this.baseCli_OnStatsSelect);
				_bc.OnStateChange -= new _INLBaseClientEvents_OnStateChangeEventHandler(this.baseCli_OnStateChanged);
				// The old client's pending answer can no longer arrive, so its load ends here.
				recvDataInProgress = nodeChanged = false;
			}

			_bc = baseClient;

			if (_bc != null)
			{
				_bc.OnStatsSelect += new _INLBaseClientEvents_OnStatsSelectEventHandler(this.baseCli_OnStatsSelect);
				_bc.OnStateChange += new _INLBaseClientEvents_OnStateChangeEventHandler(this.baseCli_OnStateChanged);
			}
		}

		private void NLStatsForm_Disposed(object sender, EventArgs e)
		{
			if (_client != null)
			{
				_client.OnNodeSelected -= new _INLClientEvents_OnNodeSelectedEventHandler(this.client_OnNodeSelected);
			}

			SetBaseClient(null);
			_timer.Stop();
		}

		private void baseCli_OnStateChanged(NLBaseClient baseClient)
		{

			// State events from any client other than the current one are ignored.
			if (!object.ReferenceEquals(this._bc, baseClient))
			{
				return;
			}

			switch (baseClient.State)
			{
				case _NLBaseClientStateEnum.StateConnected:
					SetNode(null);
					break;
				case _NLBaseClientStateEnum.StateDisconnected:
					SetBaseClient(null);
					SetNode(null);
					break;

				default:
					break;
			}
        }

		private void GenerateTreeView()
		{

            // Day-of-year and day-of-month offsets give 1 January and the 1st of this month at
            // midnight.
            DateTime startOfCurrentYear = DateTime.Today.AddDays(1 - DateTime.Today.DayOfYear);
            DateTime startOfCurrentMonth = DateTime.Today.AddDays(1 - DateTime.Today.Day);

            this.treeViewStatsTime.Nodes.Clear();

			this.treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Day, DateTime.Today, this.GetLangString("LBL_STATS_TIME_PERIOD_TODAY", "Today"), false));
			this.treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Day, DateTime.Today.AddDays(-1), this.GetLangString("LBL_STATS_TIME_PERIOD_YESTERDAY", "Yesterday"), false));
            this.treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Month, startOfCurrentMonth, this.GetLangString("LBL_STATS_TIME_PERIOD_THIS_MONTH", "This Month"), false));
            this.treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Month, startOfCurrentMonth.AddMonths(-1), this.GetLangString("LBL_STATS_TIME_PERIOD_LAST_MONTH", "Last Month"), false));
            this.treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Year, startOfCurrentYear, this.GetLangString("LBL_STATS_TIME_PERIOD_THIS_YEAR", "This Year"), false));

            // The "specific date/time" node must stay last among the roots, because
            // SelectTreeViewNodeForCurrentDate reads years from the last node.
            TreeNode timeNode = this.treeViewStatsTime.Nodes.Add(this.GetLangString("LBL_STATS_TIME_PERIOD_SPECIFIC_TIME_DATE", "Specific date/time"));
            timeNode.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Year, startOfCurrentYear.AddYears(-1), null, true));
            timeNode.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Year, startOfCurrentYear, null, true));
        }

		private void GenerateAllComponents()
		{

			this.comboBoxIntervalUnits.Items.Clear();
			this.comboBoxSortByType.Items.Clear();

			this.comboBoxSortByType.Items.Add(new StatsSortByWrapper(StatsSortBy.Time, this.GetLangString("SI_STATS_SORTBY_TYPE_TIME", "Time")));
			this.comboBoxSortByType.Items.Add(new StatsSortByWrapper(StatsSortBy.AppsDown, this.GetLangString("SI_STATS_SORTBY_TYPE_APPS_DL", "Apps (download)")));
			this.comboBoxSortByType.Items.Add(new StatsSortByWrapper(StatsSortBy.AppsUp, this.GetLangString("SI_STATS_SORTBY_TYPE_APPS_UL", "Apps (upload)")));
			this.comboBoxSortByType.Items.Add(new StatsSortByWrapper(StatsSortBy.UserDown, this.GetLangString("SI_STATS_SORTBY_TYPE_USERS_DL", "Users (download)")));
			this.comboBoxSortByType.Items.Add(new StatsSortByWrapper(StatsSortBy.UserUp, this.GetLangString("SI_STATS_SORTBY_TYPE_USERS_UL", "Users (upload)")));
			this.comboBoxSortByType.SelectedIndex = 0;

			DateTime Now = DateTime.Now;

            this.comboBoxIntervalUnits.Items.Add(new StatsIntervalTypeWrapper(StatsIntervalType.Hour, this.GetLangString("UN_STATS_HOUR", "Hour")));
			this.comboBoxIntervalUnits.Items.Add(new StatsIntervalTypeWrapper(StatsIntervalType.Day, this.GetLangString("UN_STATS_DAY", "Day")));
			this.comboBoxIntervalUnits.Items.Add(new StatsIntervalTypeWrapper(StatsIntervalType.Month, this.GetLangString("UN_STATS_MONTH", "Month")));
			this.comboBoxIntervalUnits.Items.Add(new StatsIntervalTypeWrapper(StatsIntervalType.Year, this.GetLangString("UN_STATS_YEAR", "Year")));

			this.dateTimePickerEndDate.Value = this.dateTimePickerStartDate.Value = this.dateTimePickerStartTime.Value = this.dateTimePickerEndTime.Value = Now;

		}

		private void treeViewStatsTime_AfterSelect(object sender, EventArgs e)
		{

			// The grouping node is not a time node, so selecting it loads nothing. Selections
			// during a load are ignored.
			if ((treeViewStatsTime.SelectedNode is NLStatsTimeTreeViewNode) == false)
				return;


			if (this.recvDataInProgress == true)
				return;


			NLStatsTimeTreeViewNode tnode = (NLStatsTimeTreeViewNode)this.treeViewStatsTime.SelectedNode;

			if (this.stats != null)
			{
				this.stats.Time = tnode.Time;
				this.stats.Type = tnode.Type;
			}
			else
			{
				this.stats = new Stats(tnode.Type, tnode.Time);
			}

			GetAndDisplayStats();
		}

		private void DisplayChart()
		{

			SelectTreeViewNodeForCurrentDate();
			
			// Prev/Next/Up only apply to fixed periods. An interval has no next period or parent
			// level here.
			buttonPrevPeriod.Enabled = buttonNextPeriod.Enabled = buttonUp.Enabled = (stats.Type != StatsType.Interval);

            buttonSave.Enabled = buttonExport.Enabled = buttonRefresh.Enabled = buttonFilters.Enabled = groupBoxTimeInterval.Enabled = groupBoxTimePeriod.Enabled = groupBoxSorting.Enabled = chartStats.Enabled = checkBoxScaleBreak.Enabled = checkBoxShowBits.Enabled = linkLabelFilters.Enabled = checkBoxStacked.Enabled = checkBox3D.Enabled = true;
		}

		/// <summary>
		/// Column count per view. A Month view has one column per day, such as 28 to 31. Interval
		/// counts include both ends: a Day interval from the 1st to the 3rd gives 3. Month intervals
		/// count calendar months; Year intervals are estimated from 365-day blocks. An unknown type
		/// gives 0 columns.
		/// </summary>
		private ulong GetNumberOfValues()
		{

			switch (stats.Type)
			{
				case StatsType.Hour:
					return 6;
				case StatsType.Day:
					return 24;
				case StatsType.Week:
					return 7;
				case StatsType.Month:
					return (ulong)System.DateTime.DaysInMonth(stats.Time.Year, stats.Time.Month);
				case StatsType.Year:
					return 12;
				case StatsType.Interval:

					TimeSpan span = stats.Time2.Subtract(stats.Time);

					switch (stats.IntType)
					{

						case StatsIntervalType.Day:
							return (ulong)(span.Days + 1);
						case StatsIntervalType.Hour:
							return (ulong)(span.Hours + (span.Days * 24) + 1);
						case StatsIntervalType.Month:
							return (ulong)((stats.Time2.Year - stats.Time.Year) * 12 + stats.Time2.Month - stats.Time.Month + 1);
						case StatsIntervalType.Year:
							return (ulong)(span.Days / 365 + 1);

					}

					break;

			}

			return 0;
		}

		private ulong GetLengthOfTimePeriodInSeconds()
		{

			switch (stats.Type)
			{

				case StatsType.Hour:
					return 60 * 60;

				case StatsType.Day:
					return 24 * 60 * 60;

				case StatsType.Week:
					return 7 * 24 * 60 * 60;

				case StatsType.Month:
					return (ulong)System.DateTime.DaysInMonth(stats.Time.Year, stats.Time.Month) * 24 * 60 * 60;

				case StatsType.Year:
					// Leap years get 366·86400 = 31622400 s, and others 31536000 s.
					return (ulong)(((System.DateTime.IsLeapYear(stats.Time.Year) ? 1 : 0) + 365) * 24 * 60 * 60);

				case StatsType.Interval:

					switch (stats.IntType)
					{

						case StatsIntervalType.Day:

							// Interval ends are inclusive. The period runs to one unit past Time2,
							// so a Day interval from the 1st to the 3rd spans 3·86400 s.
							return (ulong)(stats.Time2.AddDays(1) - stats.Time).TotalSeconds;

						case StatsIntervalType.Hour:

							return (ulong)(stats.Time2.AddHours(1) - stats.Time).TotalSeconds;

						case StatsIntervalType.Month:

							return (ulong)(stats.Time2.AddMonths(1) - stats.Time).TotalSeconds;

						case StatsIntervalType.Year:

							return (ulong)(stats.Time2.AddYears(1) - stats.Time).TotalSeconds;

					}


					break;

			}

			return 0;
		}

		private ulong[] GetTimeFactorsInSeconds()
		{

			ulong numOfValues = GetNumberOfValues();
			ulong[] factors = new ulong[numOfValues];

			for (ulong i = 0; i < numOfValues; i++)
			{

				ulong next = i + 1;

				switch (stats.Type)
				{
					case StatsType.Hour:
						// Factors are cumulative end offsets, not column widths: column i ends at
						// (i+1)·600 s after BaseTime.
						factors[i] = next * 60 * 10; // 10 minutes;
						break;
					case StatsType.Day:
						factors[i] = next * 60 * 60; // 1 hour
						break;
					case StatsType.Week:
					case StatsType.Month:
						factors[i] = next * 60 * 60 * 24; // 24 hours
						break;
					case StatsType.Year:
						// Year columns are cumulative month ends. In a non-leap year January gives
						// 31·86400 = 2678400, and February adds 28·86400 to give 5097600. Each
						// factor therefore marks the end of its month, measured from 1 January.
						factors[i] = i == 0 ? (ulong)(60 * 60 * 24 * System.DateTime.DaysInMonth(stats.Time.Year, ((int)next))) : (ulong)(60 * 60 * 24 * System.DateTime.DaysInMonth(stats.Time.Year, ((int)next))) + factors[i - 1];
						break;

					case StatsType.Interval:

						switch (stats.IntType)
						{
							case StatsIntervalType.Day:
								factors[i] = next * 60 * 60 * 24;
								break;

							case StatsIntervalType.Hour:
								factors[i] = next * 60 * 60;
								break;

							case StatsIntervalType.Month:
								// Month and year interval factors are measured from the interval
								// start with AddMonths/AddYears, so they follow the real month
								// lengths. For example, starting 1 Jan, next = 2 gives 59 days in
								// a non-leap year.
								ulong numOfMonthDays = (ulong)(stats.Time.AddMonths((int)next) - stats.Time).TotalDays;
								factors[i] = numOfMonthDays * 60 * 60 * 24;
								break;

							case StatsIntervalType.Year:
								ulong numOfYearDays = (ulong)(stats.Time.AddYears((int)next) - stats.Time).TotalDays;
								factors[i] = numOfYearDays * 60 * 60 * 24;
								break;

						}

						break;
				}

			}

			return factors;
		}

		private double GetAxisYDivider()
		{
			// The divider grows in powers of 1024 until the larger maximum is under two units of
			// 1024 of it. For a max of 3,000,000 bytes: 3,000,000/2 ≥ 1024 gives 1024, and
			// 3,000,000/2048 = 1464 ≥ 1024 gives 1048576. 3,000,000/2097152 = 1 stops the loop, so
			// the axis is in megabytes.
			ulong MaxNum = (stats.Data.maxIn > stats.Data.maxOut) ? stats.Data.maxIn : stats.Data.maxOut;
			ulong divider = 1;

			while (MaxNum / (2 * divider) >= 1024)
			{
				divider = divider * 1024;
			}

			return divider;
		}

		private int GetAxisXMultiplier()
		{

			switch (stats.Type)
			{
				case StatsType.Hour:
					return 10; // one column = 10 minutes
				case StatsType.Day:
				case StatsType.Week:
				case StatsType.Month:
				case StatsType.Year:
				case StatsType.Interval:
					return 1; // one column = 1 hour
				default:
					return 0;
			}
		}

		/// <summary>
		/// Week columns start at the culture's first day of the week. The modulo 7 wraps the names,
		/// so with Monday first, index 6 gives Sunday.
		/// </summary>
		private string GetAxisXColumnName(int index)
		{

			switch (stats.Type)
			{
				case StatsType.Hour:
					return (10 * (index + 1)) + ".";
				case StatsType.Day:
					return (index + 1) + ".";
				case StatsType.Week:
					return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[((int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + index) % 7];
				case StatsType.Month:
					return (index + 1) + ".";
				case StatsType.Year:
					return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[index];
				case StatsType.Interval:
					return stats.Time.AddDays(index).ToShortDateString();
				default:
					return "?????";
			}

		}

		private DateTime GetAxisXColumnTime(int index)
		{

			switch (stats.Type)
			{

				case StatsType.Hour:
					return stats.Time.AddMinutes(index * 10);
				case StatsType.Day:
					return stats.Time.AddHours(index);
				case StatsType.Week:
					return stats.Time.AddDays(index);
				case StatsType.Month:
					return stats.Time.AddDays(index);
				case StatsType.Year:
					return stats.Time.AddMonths(index);

				case StatsType.Interval:

					switch (stats.IntType)
					{

						case StatsIntervalType.Day:
							return stats.Time.AddDays(index);

						case StatsIntervalType.Hour:
							return stats.Time.AddHours(index);

						case StatsIntervalType.Month:
							return stats.Time.AddMonths(index);

						case StatsIntervalType.Year:
							return stats.Time.AddMonths(12 * index);
					}

					break;

			}

			return stats.Time;
		}

		private string FormatFiltersSqlColumns()
		{

			// The columns including overhead (OH) are the default. Overhead alone is the
			// difference between the OH and plain columns.
			string cols = "SUM(DataInOH) as TotalIn, SUM(DataOutOH) as TotalOut";

			if (stats != null && stats.Filters != null)
			{

				switch (stats.Filters.DataType)
				{

					case StatsDataType.All:
						cols = "SUM(DataInOH) as TotalIn, SUM(DataOutOH) as TotalOut";
						break;

					case StatsDataType.Normal:
						cols = "SUM(DataIn) as TotalIn, SUM(DataOut) as TotalOut";
						break;

					case StatsDataType.Overhead:
						cols = "SUM(DataInOH-DataIn) as TotalIn, SUM(DataOutOH-DataOut) as TotalOut";
						break;
				}
			}

			// The grouping column is selected under the name ParseSelectResult looks up, Path or
			// UserName.
			if (this.stats.Sort == StatsSortBy.AppsDown || this.stats.Sort == StatsSortBy.AppsUp)
			{
				cols += ", app.Path as Path";
			}

			if (this.stats.Sort == StatsSortBy.UserDown || this.stats.Sort == StatsSortBy.UserUp)
			{
				cols += ", user.Name as UserName";
			}

			return cols;
		}

		private string FormatFiltersSqlTables()
		{

			string tables = "Transfers tran";

			// The Apps join is needed both for ranking by application and for the Path filter,
			// which references its column.
			if (this.stats.Sort == StatsSortBy.AppsDown || this.stats.Sort == StatsSortBy.AppsUp || stats.Filters != null && stats.Filters.Apps != null && stats.Filters.Apps.Length > 0)
			{
				tables += " LEFT OUTER JOIN Apps app ON (tran.AppId=app.Id)";
			}

            // The connection join supplies LocalIp/RemoteIp, so it is added only when an address,
            // range or zone filter uses them.
            if ((stats.Filters != null && stats.Filters.IpRanges != null && stats.Filters.IpRanges.Count > 0 )
                || (stats.Filters != null && stats.Filters.IpRangesRem != null && stats.Filters.IpRangesRem.Count > 0)
                || (stats.Filters != null && stats.Filters.IpsCnn != null && stats.Filters.IpsCnn.Count > 0)
                || (stats.Filters != null && stats.Filters.Zones != null && stats.Filters.Zones.Count > 0 ))
			{
				tables += " JOIN (SELECT Cnns.*, proto.NLId as ProtoNLId from Cnns JOIN Protos proto ON (ProtoId=proto.Id)) cnn ON (tran.CnnId=cnn.Id)";
			}

			// The Users join serves both ranking by user and the user.Name filter.
			if (this.stats.Sort == StatsSortBy.UserDown || this.stats.Sort == StatsSortBy.UserUp || stats.Filters != null && stats.Filters.Users != null && stats.Filters.Users.Length > 0)
			{
				tables += " LEFT OUTER JOIN Users user ON (tran.UserId=user.Id)";
			}

			return tables;
		}

		private void GetZoneList(ref List<StatsZone> zones)
		{

			if (this._bc == null)
			{
				return;
			}

			MSXML2.IXMLDOMDocument xmlDoc = (MSXML2.IXMLDOMDocument)this._bc.SettingsXmlDocument;
			MSXML2.IXMLDOMNodeList xzones = xmlDoc.selectNodes("nl/zone-list/zone");

			for (int i = 0; i < xzones.length; i++)
			{
				StatsZone zone = new StatsZone(xzones[i].attributes.getNamedItem("id").text);
				MSXML2.IXMLDOMNodeList xranges = xzones[i].selectNodes("ip-range");

				for (int j = 0; j < xranges.length; j++)
				{
					StatsIpPair range = new StatsIpPair();

					if (xranges[j].attributes.getNamedItem("addr") != null)
					{
						range.FromNetworkMask(xranges[j].attributes.getNamedItem("addr").text, xranges[j].attributes.getNamedItem("mask").text);
					}
					else if (xranges[j].attributes.getNamedItem("start") != null)
					{
						range = new StatsIpPair(xranges[j].attributes.getNamedItem("start").text, xranges[j].attributes.getNamedItem("end").text);
					}

					zone.AddIpRange(range);
				}

				zones.Add(zone);
			}
		}

		/// <summary>
		/// Zone filters are merged into the include and exclude range lists. Selecting the
		/// "internet" zone means excluding every other zone's ranges. Any other zone adds its own
		/// ranges to the include list.
		/// </summary>
		private void ConvertZonesToIpRanges(ref List<StatsIpPair> ipr, ref List<StatsIpPair> iprRem)
		{

			if (stats.Filters == null || stats.Filters.Zones == null || stats.Filters.Zones.Count <= 0)
			{
				return;
			}

			List<StatsZone> zones = new List<StatsZone>();

			this.GetZoneList(ref zones);

			for (int i = 0; i < stats.Filters.Zones.Count; i++)
			{

				if (stats.Filters.Zones[i].Id == "internet")
				{

					for (int j = 0; j < zones.Count; j++)
					{

						if (zones[j].Id != "internet")
						{

							for (int k = 0; k < zones[j].IpRanges.Count; k++)
							{

								// A range already in the include list is cancelled rather than
								// also excluded. Otherwise it is removed before being added, so a
								// range listed by several zones appears only once in the
								// exclusion.
								if (ipr.Remove(zones[j].IpRanges[k]) == false)
								{
									iprRem.Remove(zones[j].IpRanges[k]);
									iprRem.Add(zones[j].IpRanges[k]);
								}
							}
						}
					}
				}
				else
				{

					for (int j = 0; j < stats.Filters.Zones[i].IpRanges.Count; j++)
					{

						// Mirror of the "internet" case: a range already being excluded is
						// un-excluded. Otherwise it is included once, with no duplicates.
						if (iprRem.Remove(stats.Filters.Zones[i].IpRanges[j]) == false)
						{
							ipr.Remove(stats.Filters.Zones[i].IpRanges[j]);
							ipr.Add(stats.Filters.Zones[i].IpRanges[j]);
						}
					}
				}

			}
		}

		/// <summary>
		/// Single quotes are doubled so the value stays inside its SQL string literal. A null
		/// converts to an empty literal.
		/// </summary>
		private static string EscapeSqlString(object value)
		{
			string text = Convert.ToString(value);
			return (text == null) ? "" : text.Replace("'", "''");
		}

		private string FormatFiltersSqlConditions()
		{

			// The string starts with " AND" because it is appended after the time-range WHERE
			// clause built in GetStatsDataPartial.
			string condition = "";

			if (stats.Filters != null && stats.Filters.Apps != null && stats.Filters.Apps.Length > 0)
			{
				condition += " AND (";

				for (int i = 0; i < stats.Filters.Apps.Length; i++)
				{
					condition += "Path = '" + EscapeSqlString(stats.Filters.Apps[i]) + "' ";

					if ((i + 1) < stats.Filters.Apps.Length)
					{
						condition += "OR ";
					}
				}

				condition += ")";
			}

			if (stats.Filters != null && stats.Filters.Users != null && stats.Filters.Users.Length > 0)
			{

				condition += " AND (";

				for (int i = 0; i < stats.Filters.Users.Length; i++)
				{
					condition += "user.Name = '" + EscapeSqlString(stats.Filters.Users[i]) + "' ";

					if ((i + 1) < stats.Filters.Users.Length)
					{
						condition += "OR ";
					}
				}

				condition += ")";
			}

			if (stats.Filters != null && stats.Filters.IpsCnn != null && stats.Filters.IpsCnn.Exists(p => p.LocalIp.Length > 0 || p.RemoteIp.Length > 0))
			{

				condition += " AND (";

				for (int i = 0; i < stats.Filters.IpsCnn.Count; i++)
				{

					if (stats.Filters.IpsCnn[i].LocalIp.Length > 0 && stats.Filters.IpsCnn[i].RemoteIp.Length > 0)
					{
						condition += "(LocalIp LIKE '" + EscapeSqlString(stats.Filters.IpsCnn[i].LocalIp) + "' AND ";
						condition += "RemoteIp LIKE '" + EscapeSqlString(stats.Filters.IpsCnn[i].RemoteIp) + "') ";
					}
					else if (stats.Filters.IpsCnn[i].LocalIp.Length > 0)
					{
						condition += "(LocalIp LIKE '" + EscapeSqlString(stats.Filters.IpsCnn[i].LocalIp) + "') ";
					}
					else if (stats.Filters.IpsCnn[i].RemoteIp.Length > 0)
					{
						condition += "(RemoteIp LIKE '" + EscapeSqlString(stats.Filters.IpsCnn[i].RemoteIp) + "') ";
					}
					else
					{
						continue;
					}

					// Not the last pair with an address

					if (stats.Filters.IpsCnn.FindIndex(i + 1, p => p.LocalIp.Length > 0 || p.RemoteIp.Length > 0) >= 0)
					{
						condition += "OR ";
					}

				}

				condition += ")";
			}

			List<StatsIpPair> ipr = new List<StatsIpPair>();
			List<StatsIpPair> iprRem = new List<StatsIpPair>();

			if (stats.Filters != null && stats.Filters.IpRanges != null && stats.Filters.IpRanges.Count > 0)
			{
				ipr.AddRange(stats.Filters.IpRanges);
			}

			if (stats.Filters != null && stats.Filters.IpRangesRem != null && stats.Filters.IpRangesRem.Count > 0)
			{
				iprRem.AddRange(stats.Filters.IpRangesRem);
			}

			this.ConvertZonesToIpRanges(ref ipr, ref iprRem);

			if (ipr.Count > 0)
			{

				condition += " AND (";

				for (int i = 0; i < ipr.Count; i++)
				{
					// Include ranges are OR-ed together, so a row passes if its remote address
					// falls inside any of them. The comparison is done on the SQL column as
					// stored.
					condition += "(RemoteIp >= '" + EscapeSqlString(ipr[i].Start) + "' AND ";
					condition += "RemoteIp <= '" + EscapeSqlString(ipr[i].End) + "') ";

					if ((i + 1) < ipr.Count)
					{
						condition += "OR ";
					}
				}

				condition += ")";
			}

			if (iprRem.Count > 0)
			{

				condition += " AND (";

				for (int i = 0; i < iprRem.Count; i++)
				{
					// Exclusion ranges are AND-ed together, and each term requires the address to
					// lie outside that range. A row passes only if it is outside all of them.
					condition += "(RemoteIp < '" + EscapeSqlString(iprRem[i].Start) + "' OR ";
					condition += "RemoteIp > '" + EscapeSqlString(iprRem[i].End) + "') ";

					if ((i + 1) < iprRem.Count)
					{
						condition += "AND ";
					}
				}

				condition += ")";
			}

			// GROUP BY, ORDER BY and LIMIT come last because this string ends the statement, just
			// before the closing semicolon.
			if (stats.Sort == StatsSortBy.AppsDown || stats.Sort == StatsSortBy.AppsUp)
			{

				condition += " GROUP BY app.Path";

				if (stats.Sort == StatsSortBy.AppsDown)
				{
					condition += " ORDER BY TotalIn DESC LIMIT " + stats.MaxNumOfRows.ToString();
				}
				else
				{
					condition += " ORDER BY TotalOut DESC  LIMIT " + stats.MaxNumOfRows.ToString();
				}

			}
			else if (stats.Sort == StatsSortBy.UserDown || stats.Sort == StatsSortBy.UserUp)
			{

				condition += " GROUP BY user.Name";

				if (stats.Sort == StatsSortBy.UserDown)
				{
					condition += " ORDER BY TotalIn DESC LIMIT " + stats.MaxNumOfRows.ToString();
				}
				else
				{
					condition += " ORDER BY TotalOut DESC LIMIT " + stats.MaxNumOfRows.ToString();
				}
			}

			return condition;
		}


		private void ParseSelectResult(string result)
		{

			XmlDocument doc = new XmlDocument();
			// With no resolver, the result XML cannot pull in external entities or DTDs while
			// loading.
			doc.XmlResolver = null;
			doc.LoadXml(result);

			if (stats.Data == null)
			{
				MessageBox.Show("stats.Data == null");
			}

			// A time-sorted answer holds one aggregate row, which goes into the column at the
			// current Position.
			if (stats.Sort == StatsSortBy.Time)
			{

				XmlNode node;
				ulong v;

				node = doc.SelectSingleNode("//col[@name='TotalIn']");
				stats.Data.dataIn[this.statsSessProps.Position] = v = (node.InnerText == "") ? 0 : System.Convert.ToUInt64(node.InnerText);
				stats.Data.totIn += v;
				// The minimum is tracked only for non-zero values and only when the value is not a
				// new maximum.
				if (v > stats.Data.maxIn) { stats.Data.maxIn = v; } else if (v > 0 && v < stats.Data.minIn) { stats.Data.minIn = v; };

				node = doc.SelectSingleNode("//col[@name='TotalOut']");
				stats.Data.dataOut[this.statsSessProps.Position] = v = (node.InnerText == "") ? 0 : System.Convert.ToUInt64(node.InnerText);
				stats.Data.totOut += v;
				if (v > stats.Data.maxOut) { stats.Data.maxOut = v; } else if (v > 0 && v < stats.Data.minOut) { stats.Data.minOut = v; };

			}
			else
			{

				// Ranked answers arrive already ordered by ORDER BY, so row i becomes bar i.
				XmlNodeList nodes = doc.SelectNodes("//row");

				for (int i = 0; i < nodes.Count; i++)
				{

					XmlNode node = nodes.Item(i);
					XmlNode col;

					ulong v;

					col = node.SelectSingleNode("col[@name='TotalIn']");
					stats.Data.dataIn[i] = v = (col.InnerText == "") ? 0 : System.Convert.ToUInt64(col.InnerText);
					if (v > stats.Data.maxIn) { stats.Data.maxIn = v; } else if (v > 0 && v < stats.Data.minIn) { stats.Data.minIn = v; };
					stats.Data.totIn += v;

					col = node.SelectSingleNode("col[@name='TotalOut']");
					stats.Data.dataOut[i] = v = (col.InnerText == "") ? 0 : System.Convert.ToUInt64(col.InnerText);
					if (v > stats.Data.maxOut) { stats.Data.maxOut = v; } else if (v > 0 && v < stats.Data.minOut) { stats.Data.minOut = v; };
					stats.Data.totOut += v;

					if (stats.Sort == StatsSortBy.AppsDown || stats.Sort == StatsSortBy.AppsUp)
					{
						col = node.SelectSingleNode("col[@name='Path']");
					}
					else if (stats.Sort == StatsSortBy.UserDown || stats.Sort == StatsSortBy.UserUp)
					{
						col = node.SelectSingleNode("col[@name='UserName']");
					}

					stats.Data.axisXDesc[i] = col.InnerText;

					// Rows with an empty group name get a placeholder, so the axis label is never
					// blank.
					if (stats.Data.axisXDesc[i].Length == 0)
					{
						stats.Data.axisXDesc[i] = "NO_USER";
					}
				}
			}


		}

		private void GetStatsDataPartial()
		{

			// The window for one select runs from the end of the previous column to the end of
			// this one, both as offsets from BaseTime. For a Day view the factors are 3600, 7200,
			// … 86400, so position 0 queries [Base, Base+3600) and position 1 queries [Base+3600,
			// Base+7200).
			ulong startw = (this.statsSessProps.Position == 0) ? 0 : this.statsSessProps.Factors[this.statsSessProps.Position - 1];
			ulong start = this.statsSessProps.BaseTime + startw;

			// A ranked view (sort by apps or users) makes only one select, so its window covers
			// the whole period, not a single column.
			ulong endw = (this.stats.Sort == StatsSortBy.Time) ? this.statsSessProps.Factors[this.statsSessProps.Position] : this.GetLengthOfTimePeriodInSeconds();
			ulong end = this.statsSessProps.BaseTime + endw;

			string sqlQuery = "SELECT " + this.statsSessProps.Columns + " FROM " + this.statsSessProps.Tables + " WHERE Start >= " + start + " AND Start < " + end + " " + this.statsSessProps.Conditions + ";";
			this._bc.ExecuteStatsSelectAsyn(sqlQuery);

		}

		private void GetAndDisplayStats_START()
		{

			// Re-entry guard: starting a new load while selects are outstanding would interleave
			// answers into the wrong StatsData.
			if (recvDataInProgress == true)
			{
				return;
			}

			recvDataInProgress = true;

			// Navigation and filter controls stay disabled for the whole load, so stats cannot
			// change under the running select sequence. DisplayChart turns them back on.
			buttonSave.Enabled = buttonFilters.Enabled = buttonExport.Enabled = buttonRefresh.Enabled = buttonUp.Enabled = buttonPrevPeriod.Enabled = buttonNextPeriod.Enabled = chartStats.Enabled = groupBoxTimeInterval.Enabled = groupBoxTimePeriod.Enabled = groupBoxSorting.Enabled = linkLabelFilters.Enabled = false;

			// Everything the partial selects need is computed once up front. Later changes to
			// stats (type, filters, sort) do not affect a load already in progress.
			this.statsSessProps = new StatsSessionProperties();
			this.statsSessProps.BaseTime = DateTimeToUnixTime(this.stats.Time);
			// The data arrays are sized to the column count for a time sort, or to the row limit
			// for a ranked sort, so ParseSelectResult can index them by position or by row.
			this.statsSessProps.NumOfValues = (stats.Sort == StatsSortBy.Time) ? this.GetNumberOfValues() : stats.MaxNumOfRows;
			// A time-sorted chart issues one asynchronous select per column, while a ranked chart
			// issues one select that returns up to MaxNumOfRows grouped rows.
			// GetAndDisplayStats_UPDATE stops once Position reaches this count.
			this.statsSessProps.NumOfSelects = ((stats.Sort == StatsSortBy.Time) ? this.GetNumberOfValues() : 1);
			this.statsSessProps.Factors = this.GetTimeFactorsInSeconds();
			this.statsSessProps.Conditions = this.FormatFiltersSqlConditions();
			this.statsSessProps.Columns = this.FormatFiltersSqlColumns();
			this.statsSessProps.Tables = this.FormatFiltersSqlTables();
			this.statsSessProps.Position = 0;

			// StatsData is recreated for each load, so totals and maxima start fresh and are not
			// added to the previous run.
			this.stats.Data = new StatsData(this.statsSessProps.NumOfValues);

			this.linkLabelFilters.Text = this.FormatFiltersLinkText();

			GetStatsDataPartial();
		}

		/// <summary>
		/// Each answer is parsed into the slot at the current Position before Position advances.
		/// The chart is redrawn after every answer so it fills in column by column. The next select
		/// is sent only after the previous answer arrives, so at most one query is outstanding.
		/// </summary>
		private void GetAndDisplayStats_UPDATE(string xml)
		{

			ParseSelectResult(xml);

			this.statsSessProps.Position++;

			PutStatsToChart();

			// When the last select has been answered, the controls are re-enabled and the busy
			// flag is cleared in GetAndDisplayStats_END.
			if (this.statsSessProps.Position >= this.statsSessProps.NumOfSelects)
			{
				GetAndDisplayStats_END();
			}
			else
			{
				GetStatsDataPartial();
			}

		}

		private void GetAndDisplayStats_END()
		{
			DisplayChart();
			this.recvDataInProgress = false;
		}

		private void GetAndDisplayStats()
		{
			GetAndDisplayStats_START();
        }

		private string FormatStatsTitle()
		{

			string singleAppFormat;
			string intervalAppFormat;

			if (stats.Filters != null && stats.Filters.Apps != null && stats.Filters.Apps.Length == 1)
			{
				singleAppFormat = Path.GetFileName(stats.Filters.Apps[0].Path) + " - {0}";
				intervalAppFormat = Path.GetFileName(stats.Filters.Apps[0].Path) + " - {0} to {1}";
			}
			else
			{
				singleAppFormat = "{0}";
				intervalAppFormat = "{0} to {1}";
			}

			switch (stats.Type)
			{
				case StatsType.Hour:
					return intervalAppFormat.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern)).Replace("{1}", stats.Time.AddHours(1).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));

				case StatsType.Day:
					return singleAppFormat.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));

				case StatsType.Week:
					return intervalAppFormat.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)).Replace("{1}", stats.Time.AddDays(6).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));

				case StatsType.Month:
					return singleAppFormat.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern));

				case StatsType.Year:
					return singleAppFormat.Replace("{0}", stats.Time.Year.ToString());

				case StatsType.Interval:
					return intervalAppFormat.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)).Replace("{1}", stats.Time2.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));

				default:
					break;
			}

			return null;
		}

		private string FormatChartAxisXTitle()
		{

			if (stats.Sort == StatsSortBy.Time)
			{

				string xAxisFormat = this.GetLangString("LBL_STATS_AXISX", "Time [{0}]");

				switch (stats.Type)
				{
					case StatsType.Hour:
						return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_MINUTES", "Minutes"));
					case StatsType.Day:
						return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_HOURS", "Hours"));
					case StatsType.Week:
					case StatsType.Month:
						return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_DAYS", "Days"));
					case StatsType.Year:
						return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_MONTHS", "Months"));
					case StatsType.Interval:

						switch (stats.IntType)
						{

							case StatsIntervalType.Day:
								return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_DAYS", "Days"));

							case StatsIntervalType.Hour:
								return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_HOURS", "Hours"));

							case StatsIntervalType.Month:
								return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_MONTHS", "Months"));

							case StatsIntervalType.Year:
								return xAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_YEARS", "Years"));

						}

						break;

				}

			}
			else
			{

				switch (stats.Sort)
				{
					case StatsSortBy.AppsDown:
						return this.GetLangString("TTL_STATS_SORTBY_APPS_DL", "Applications by Download");
					case StatsSortBy.AppsUp:
						return this.GetLangString("TTL_STATS_SORTBY_APPS_UL", "Applications by Upload");
					case StatsSortBy.UserUp:
						return this.GetLangString("TTL_STATS_SORTBY_USERS_UL", "Users by Upload");
					case StatsSortBy.UserDown:
						return this.GetLangString("TTL_STATS_SORTBY_USERS_DL", "Users by Download");
				}

			}

			return null;
		}

		private string FormatFiltersLinkTextLong()
		{

			if (stats == null || stats.Filters == null)
			{
				return "";
			}

			string text = "";
			bool separator = false;

			if (stats.Filters.DataType != StatsDataType.All)
			{

				separator = true;

				text += this.GetLangString("LBL_STATS_DATA_TYPE", "Data type") + " (";

				if (stats.Filters.DataType == StatsDataType.Normal)
				{
					text += this.GetLangString("LBL_STATS_DATA_TYPE_NORMAL", "Normal");
				}
				else
				{
					text += this.GetLangString("LBL_STATS_DATA_TYPE_OVERHEAD", "Overhead");
				}

				text += ")";
			}

			if (stats.Filters.Apps != null && stats.Filters.Apps.Length > 0)
			{

				if (separator == true)
				{
					text += "; ";
				}

				separator = true;

				text += this.GetLangString("FLT_ED_TAB_APPS", "Apps") + " (";

				for (int i = 0; i < stats.Filters.Apps.Length; i++)
				{
					if (i > 0)
					{
						text += ", ";
					}
					text += Path.GetFileName(stats.Filters.Apps[i].Path);
				}

				text += ")";
			}

			if (stats.Filters.Zones != null && stats.Filters.Zones.Count > 0)
			{
				if (separator == true)
				{
					text += "; ";
				}

				separator = true;

				text += this.GetLangString("FLT_ED_TAB_ZONES", "Zones") + " (";

				for (int i = 0; i < stats.Filters.Zones.Count; i++)
				{
					if (i > 0)
					{
						text += ", ";
					}
					text += stats.Filters.Zones[i];
				}

				text += ")";
			}

			if (stats.Filters.Users != null && stats.Filters.Users.Length > 0)
			{

				if (separator == true)
				{
					text += "; ";
				}

				separator = true;

				text += this.GetLangString("FLT_ED_TAB_USERS", "Users") + " (";

				for (int i = 0; i < stats.Filters.Users.Length; i++)
				{
					if (i > 0)
					{
						text += ", ";
					}
					text += stats.Filters.Users[i];
				}

				text += ")";
			}

			if (stats.Filters.IpRanges != null && stats.Filters.IpRanges.Count > 0)
			{

				if (separator == true)
				{
					text += "; ";
				}

				separator = true;

				text += this.GetLangString("FLT_ED_TAB_RANGES", "Ip Ranges") + " (";

				for (int i = 0; i < stats.Filters.IpRanges.Count; i++)
				{
					if (i > 0)
					{
						text += ", ";
					}
					text += stats.Filters.IpRanges[i].ToString();
				}

				text += ")";
			}

			return text;
		}

		private string FormatFiltersLinkTextShort()
		{
			return "FDASFSDFSDFSDFSDFS";
		}

		private string FormatFiltersLinkText()
		{
			string longText = this.FormatFiltersLinkTextLong();
			// An empty filter description shows the "no filters" text instead of a bare label.
			return this.GetLangString("LBL_STATS_FILTERS", "Filters") + ": " + ((longText.Length == 0) ? this.GetLangString("STR_STATS_NO_FILTERS_SPECIFIED", "No filters specified.") : longText);
		}

		private string FormatChartAxisYTitle()
		{

			string yAxisFormat = this.GetLangString("LBL_STATS_AXISY", "Transferred data [{0}]");
			// The unit label depends on the divider being exactly one of these powers of 1024. Any
			// other value falls through to the generic text.
			ulong AxisDivider = (ulong)this.GetAxisYDivider();

			if (AxisDivider == 1)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_BYTES", "Bytes"));
			else if (AxisDivider == 1024)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_KILOBYTES", "KiloBytes"));
			else if (AxisDivider == 1048576)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_MEGABYTES", "MegaBytes"));
			else if (AxisDivider == 1073741824)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_GIGABYTES", "GigaBytes"));
			else if (AxisDivider == 1099511627776)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_TERABYTES", "TeraBytes"));

			return yAxisFormat.Replace("{0}", "Unknown units");
		}

		private string FormatChartAxisYUnits()
		{

			ulong AxisDivider = (ulong)this.GetAxisYDivider();

			if (AxisDivider == 1)
				return "B";
			else if (AxisDivider == 1024)
				return "KB";
			else if (AxisDivider == 1048576)
				return "MB";
			else if (AxisDivider == 1073741824)
				return "GB";
			else if (AxisDivider == 1099511627776)
				return "TB";

			return "??";
		}

		private string FormatChartAxisY2Title()
		{

			string yAxisFormat = this.GetLangString("LBL_STATS_AXISY", "Transferred data [{0}]");
			ulong AxisDivider = (ulong)this.GetAxisYDivider();

			if (AxisDivider == 1)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_BITS", "Bits"));
			else if (AxisDivider == 1024)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_KILOBITS", "KiloBits"));
			else if (AxisDivider == 1048576)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_MEGABITS", "MegaBits"));
			else if (AxisDivider == 1073741824)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_GIGABITS", "GigaBits"));
			else if (AxisDivider == 1099511627776)
				return yAxisFormat.Replace("{0}", this.GetLangString("UN_STATS_TERABITS", "TeraBits"));

			return yAxisFormat.Replace("{0}", "Unknown units");
		}

		private void ResetChart()
		{

			if (stats == null)
			{
				return;
			}

			double AxisYDivider = this.GetAxisYDivider();
			int AxisXMultiplier = this.GetAxisXMultiplier();

			chartStats.ChartAreas.Clear();
			chartStats.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
			chartStats.Titles.Clear();
			chartStats.Titles.Add(this.FormatStatsTitle());
			chartStats.Series.Clear();
			chartStats.Series.Add("DL");
			chartStats.Series.Add("UL");

			// The automatic legend entries are hidden and replaced by custom items, so each entry
			// can show its total and a greyed hatch when its series is disabled.
			chartStats.Series["DL"].IsVisibleInLegend = false;
			chartStats.Series["UL"].IsVisibleInLegend = false;

			chartStats.Legends[0].CustomItems.Clear();
			chartStats.Legends[0].CustomItems.Add(new System.Windows.Forms.DataVisualization.Charting.LegendItem());
			chartStats.Legends[0].CustomItems.Add(new System.Windows.Forms.DataVisualization.Charting.LegendItem());

			// Totals are shown in the same unit as the Y axis. For example, totIn = 5242880 with
			// divider 1048576 reads "5.00 MB".
			chartStats.Legends[0].CustomItems[0].Name = GetLangString("LBL_STATS_DOWNLOAD", "Download") + " (" + GetLangString("LBL_STATS_TOTAL", "Total") + " " + (stats.Data.totIn / AxisYDivider).ToString("F") + " " + this.FormatChartAxisYUnits() + ")";
			chartStats.Legends[0].CustomItems[1].Name = GetLangString("LBL_STATS_UPLOAD", "Upload") + " (" + GetLangString("LBL_STATS_TOTAL", "Total") + " " + (stats.Data.totOut / AxisYDivider).ToString("F") + " " + this.FormatChartAxisYUnits() + ")";

		}

		private void PutStatsToChart()
		{

			if (stats == null)
			{
				return;
			}

			double AxisYDivider = this.GetAxisYDivider();

			this.ResetChart();
			this.SetChartStyles();

			for (int i = 0; i < stats.Data.dataIn.Length; i++)
			{
				double y1 = stats.Data.dataIn[i] / AxisYDivider;
				double y2 = stats.Data.dataOut[i] / AxisYDivider;

				if (stats.Sort == StatsSortBy.Time)
				{

					DateTime d = this.GetAxisXColumnTime(i);

					chartStats.Series["DL"].Points.AddXY(d, new Object[] { y1 });
					chartStats.Series["UL"].Points.AddXY(d, new Object[] { y2 });

                }
                else
                {

					// Empty ranks are left off the chart, since the array is sized to the row
					// limit and unused slots stay zero.
					if (y1 == 0 && y2 == 0)
					{
						continue;
					}

					// Application rankings show only the file name of the stored path.
					string x = (stats.Sort == StatsSortBy.AppsDown || stats.Sort == StatsSortBy.AppsUp) ? Path.GetFileName(stats.Data.axisXDesc[i]) : stats.Data.axisXDesc[i];

					chartStats.Series["DL"].Points.AddXY(x, new Object[] { y1 });
					chartStats.Series["UL"].Points.AddXY(x, new Object[] { y2 });

				}

				if (y1 >= 1)
				{
					chartStats.Series["DL"].Points[i].Label = ((ulong)y1).ToString();
				}

				if (y2 >= 1)
				{
					chartStats.Series["UL"].Points[i].Label = ((ulong)y2).ToString();
				}
			}

		}

		/// <summary>
		/// Syncs the tree with stats after a load. It assumes the last root node holds the year
		/// nodes and that each level below has every month, day and hour child, indexed in order.
		/// </summary>
		private void SelectTreeViewNodeForCurrentDate()
		{

			NLStatsTimeTreeViewNode tnode;

			// Years
			TreeNode yearNode = this.treeViewStatsTime.Nodes[treeViewStatsTime.Nodes.Count - 1];
			for (int i = 0; i < yearNode.Nodes.Count; i++)
			{
				tnode = (NLStatsTimeTreeViewNode)yearNode.Nodes[i];

				// The search descends year → month → day → hour and stops at the first node whose
				// date part and StatsType both match.
				if (stats.Time.Year == tnode.Time.Year)
				{

					if (stats.Type == tnode.Type)
					{
						this.treeViewStatsTime.SelectedNode = yearNode.Nodes[i];
						return;
					}

					// Months

					for (int j = 0; j < 12; j++)
					{

						tnode = (NLStatsTimeTreeViewNode)yearNode.Nodes[i].Nodes[j];

						if (stats.Time.Month == tnode.Time.Month)
						{

							if (stats.Type == tnode.Type)
							{
								this.treeViewStatsTime.SelectedNode = yearNode.Nodes[i].Nodes[j];
								return;
							}

							// Days
							for (int k = 0; k < DateTime.DaysInMonth(stats.Time.Year, stats.Time.Month); k++)
							{

								tnode = (NLStatsTimeTreeViewNode)yearNode.Nodes[i].Nodes[j].Nodes[k];

								if (stats.Time.Day == tnode.Time.Day)
								{
									if (stats.Type == tnode.Type)
									{
										this.treeViewStatsTime.SelectedNode = yearNode.Nodes[i].Nodes[j].Nodes[k];
										return;
									}

									// Hours
									for (int l = 0; l < 24; l++)
									{

										tnode = (NLStatsTimeTreeViewNode)yearNode.Nodes[i].Nodes[j].Nodes[k].Nodes[l];

										if (stats.Time.Hour == tnode.Time.Hour && stats.Type == tnode.Type)
										{
											this.treeViewStatsTime.SelectedNode = yearNode.Nodes[i].Nodes[j].Nodes[k].Nodes[l];
											return;
										}

									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A click on a bar drills down one level: day → hour, month or week → day, year → month.
		/// An interval drills to its own unit. Only time-sorted charts drill, because a ranked bar
		/// has no time.
		/// </summary>
		private void chartStats_MouseClick(object sender, MouseEventArgs e)
		{

			if (stats == null)
			{
				return;
			}

			var result = chartStats.HitTest(e.X, e.Y);

			if (result.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.DataPoint)
			{

				if (stats.Sort != StatsSortBy.Time)
				{
					return;
				}

				switch (stats.Type)
				{
					case StatsType.Day:
						// PointIndex is the column number, so it is added in the current column
						// unit to move to that column's start.
						stats.Time = stats.Time.AddHours(result.PointIndex);
						stats.Type = StatsType.Hour;
						break;
					case StatsType.Interval:

						switch (stats.IntType)
						{

							case StatsIntervalType.Day:
								stats.Time = stats.Time.AddDays(result.PointIndex);
								stats.Type = StatsType.Day;
								break;

							case StatsIntervalType.Hour:
								stats.Time = stats.Time.AddHours(result.PointIndex);
								stats.Type = StatsType.Hour;
								break;

							case StatsIntervalType.Month:
								stats.Time = stats.Time.AddMonths(result.PointIndex);
								stats.Type = StatsType.Month;
								break;

							case StatsIntervalType.Year:
								stats.Time = stats.Time.AddYears(result.PointIndex);
								stats.Type = StatsType.Year;
								break;

						}

						break;
					case StatsType.Week:
					case StatsType.Month:
						stats.Time = stats.Time.AddDays(result.PointIndex);
						stats.Type = StatsType.Day;
						break;
					case StatsType.Year:
						stats.Time = stats.Time.AddMonths(result.PointIndex);
						stats.Type = StatsType.Month;
						break;
					default:
						return;
				}

				this.GetAndDisplayStats();


			}
			else if ((result.Object != null) && (result.Object is System.Windows.Forms.DataVisualization.Charting.LegendItem))
			{

				var legendItem = (System.Windows.Forms.DataVisualization.Charting.LegendItem)result.Object;
				var series = (System.Windows.Forms.DataVisualization.Charting.Series)legendItem.Tag;

				if (series != null)
				{

					if (series.Enabled)
					{
						series.Enabled = false;
					}
					else
					{
						series.Enabled = true;
					}

					this.SetChartStyles();


				}
			}

		}

		private void chartStats_MouseMove(object sender, MouseEventArgs e)
		{
			if (stats == null)
			{
				return;
			}

			var result = chartStats.HitTest(e.X, e.Y);

			// The hand cursor marks clickable elements: legend items, and bars in every view
			// except Hour, which has no finer level.
			if (((result.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.DataPoint) && (stats.Type != StatsType.Hour)) ||
				 (result.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.LegendItem))
			{
				this.Cursor = Cursors.Hand;
			}
			else
			{
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// factor is +1 or −1 and moves stats.Time by one whole period of the current type.
		/// Intervals are not handled here; their Prev/Next buttons are disabled in DisplayChart.
		/// </summary>
		private void setNextStatsPeriod(int factor)
		{

			if (stats == null)
			{
				return;
			}

			switch (stats.Type)
			{

				case StatsType.Hour:

					int hour = stats.Time.Hour;

					stats.Time = stats.Time.AddHours(1 * factor);

					if (factor > 0)
					{
						if (hour < stats.Time.Hour)
						{
							stats.Time.AddDays(1);
						}
					}
					else
					{
						if (hour > stats.Time.Hour)
						{
							stats.Time.AddDays(-1);
						}
					}

					break;

				case StatsType.Day:
					stats.Time = stats.Time.AddDays(1 * factor);
					break;

				case StatsType.Week:
					stats.Time = stats.Time.AddDays(7 * factor);
					break;

				case StatsType.Month:
					stats.Time = stats.Time.AddMonths(factor);
					break;

				case StatsType.Year:
					stats.Time = stats.Time.AddYears(factor);
					break;

			}

			this.GetAndDisplayStats();

		}

		private void buttonNextPeriod_Click(object sender, EventArgs e)
		{
			this.setNextStatsPeriod(+1);
		}

		private void buttonPrevPeriod_Click(object sender, EventArgs e)
		{
			this.setNextStatsPeriod(-1);
		}

		/// <summary>
		/// Up zooms out one level and snaps the time to the start of the wider period. Hour goes to
		/// the day at 00:00. Day goes to the week start (DayOfWeek counts from Sunday = 0). Week
		/// goes to the 1st of the month, and Month goes to 1 January.
		/// </summary>
		private void buttonUp_Click(object sender, EventArgs e)
		{

			if (stats == null)
			{
				return;
			}

			switch (stats.Type)
			{
				case StatsType.Hour: // Time
					stats.Type = StatsType.Day;
					this.stats.Time = stats.Time.AddHours((-1 * stats.Time.Hour));
					break;
				case StatsType.Day:	// Time
					stats.Type = StatsType.Week;
					this.stats.Time = stats.Time.AddDays(-1 * (int)stats.Time.DayOfWeek);
					break;

				case StatsType.Week: // Time
					stats.Type = StatsType.Month;
					this.stats.Time = stats.Time.AddDays(-1 * (stats.Time.Day - 1));
					break;
				case StatsType.Month: // Time
					stats.Type = StatsType.Year;
					// Both offsets use the original Day and Month values, because the right-hand
					// side is evaluated before the assignment. For example, 17 May becomes 1 May
					// and then 1 January.
					this.stats.Time = stats.Time.AddDays(-1 * (stats.Time.Day - 1)).AddMonths(-1 * (stats.Time.Month - 1));
					break;
				default:
					return;
			}

			this.GetAndDisplayStats();
		}

        private void checkBoxStacked_CheckedChanged(object sender, EventArgs e)
		{
			this.chartStacked = this.checkBoxStacked.Checked;
            this.SetChartStyles();
        }

        private void checkBoxScaleBreak_CheckedChanged(object sender, EventArgs e)
        {
			this.chartScaleBreak = this.checkBoxScaleBreak.Checked;
            this.SetChartStyles();
        }
        private void checkBoxShowBits_CheckedChanged(object sender, EventArgs e)
        {
			this.chartShowbits = this.checkBoxShowBits.Checked;
            this.SetChartStyles();
        }

        private void checkBox3D_CheckedChanged(object sender, EventArgs e)
        {
			this.chart3D = this.checkBox3D.Checked;
            this.SetChartStyles();
        }

		/// <summary>
		/// Hour views tick every 10 minutes to match their 10-minute columns. Every other view
		/// ticks once per unit of GetDateTimeIntervalType.
		/// </summary>
		private double GetDateTimeInterval()
		{

			switch (this.stats.Type)
			{

				case StatsType.Hour:
					return 10;

				case StatsType.Day:
					return 1;

				case StatsType.Week:
					return 1;

				case StatsType.Month:
					return 1;

				case StatsType.Year:
					return 1;

				case StatsType.Interval:
					return 1;
			}

			return 1;

		}

		private System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType GetDateTimeIntervalType()
		{

			switch (this.stats.Type)
			{

				case StatsType.Hour:
					return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;

				case StatsType.Day:
					return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;

				case StatsType.Week:
					return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;

				case StatsType.Month:
					return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;

				case StatsType.Year:
					return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Months;

				case StatsType.Interval:

					switch (stats.IntType)
					{

						case StatsIntervalType.Day:
							return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Days;

						case StatsIntervalType.Hour:
							return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;

						case StatsIntervalType.Month:
							return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Months;

						case StatsIntervalType.Year:
							return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Years;

					}

					break;

			}

			return System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;

		}

		/// <summary>
		/// These are .NET date format strings for the X labels: "t" is short time, "dddd" is the
		/// weekday name, "MMMM" is the month name.
		/// </summary>
		private string GetLabelType()
		{

			switch (this.stats.Type)
			{
				case StatsType.Hour:
					return "t";

				case StatsType.Day:
					return "t";

				case StatsType.Week:
					return "dddd";

				case StatsType.Month:
					return "dd";

				case StatsType.Year:
					return "MMMM";

				case StatsType.Interval:

					switch (stats.IntType)
					{

						case StatsIntervalType.Day:
							return "dd";

						case StatsIntervalType.Hour:
							return "t";

						case StatsIntervalType.Month:
							return "MMMM";

						case StatsIntervalType.Year:
							return "yyyy";
					}

					break;
			}

			return "d";
		}

        private void SetChartStyles()
		{

			// The Y maximum considers only enabled series, so hiding the larger series rescales
			// the axis to the one still shown.
			ulong shownMaxIn = this.chartStats.Series["DL"].Enabled ? this.stats.Data.maxIn : 0;
			ulong shownMaxOut = this.chartStats.Series["UL"].Enabled ? this.stats.Data.maxOut : 0;
			ulong shownMax = (shownMaxIn > shownMaxOut) ? shownMaxIn : shownMaxOut;

			this.chartStats.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.All;
            this.chartStats.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.High;

			this.chartStats.ChartAreas[0].Area3DStyle.Enable3D = this.chart3D;
			this.chartStats.ChartAreas[0].Area3DStyle.IsClustered = false;
			this.chartStats.ChartAreas[0].Area3DStyle.WallWidth = 0;

			this.chartStats.ChartAreas[0].BackColor = Color.White;

			this.chartStats.ChartAreas[0].Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
			this.chartStats.ChartAreas[0].Area3DStyle.Inclination = 20;
			this.chartStats.ChartAreas[0].Area3DStyle.Rotation = 25;
			this.chartStats.ChartAreas[0].Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
			this.chartStats.ChartAreas[0].Area3DStyle.Perspective = 10;

            this.chartStats.Legends[0].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            this.chartStats.Legends[0].LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;

			this.chartStats.Series[0].Color = Color.FromArgb(200, 51, 153, 255);
            this.chartStats.Series[0].BackSecondaryColor = Color.FromArgb(200, 255, 255, 255);

			this.chartStats.Series[1].Color = Color.FromArgb(200, 255, 51, 0);
            this.chartStats.Series[1].BackSecondaryColor = Color.FromArgb(200, 255, 239, 255);
            
            this.chartStats.Series[1].BackGradientStyle = this.chartStats.Series[0].BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
			this.chartStats.Series[0].BorderColor = this.chartStats.Series[1].BorderColor = Color.Gray;
			this.chartStats.Series[0].BorderWidth = this.chartStats.Series[1].BorderWidth = 1;

			this.chartStats.Series[1].BorderDashStyle = this.chartStats.Series[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;

			// The legend items carry their series in Tag. chartStats_MouseClick reads it to toggle
			// a series when its legend entry is clicked.
			this.chartStats.Legends[0].CustomItems[0].Tag = this.chartStats.Series[0];
			this.chartStats.Legends[0].CustomItems[1].Tag = this.chartStats.Series[1];

			this.chartStats.Legends[0].CustomItems[0].BorderWidth = this.chartStats.Legends[0].CustomItems[1].BorderWidth = 0;
			if (this.chartStats.Series[0].Enabled == true)
			{
				this.chartStats.Legends[0].CustomItems[0].Color = this.chartStats.Series[0].Color;
				this.chartStats.Legends[0].CustomItems[0].BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.None;
			}
			else
			{
				this.chartStats.Legends[0].CustomItems[0].Color = Color.DarkGray;
				this.chartStats.Legends[0].CustomItems[0].BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.Percent25;
			}
			if (this.chartStats.Series[1].Enabled == true)
			{
				this.chartStats.Legends[0].CustomItems[1].Color = this.chartStats.Series[1].Color;
				this.chartStats.Legends[0].CustomItems[1].BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.None;
			}
			else
			{
				this.chartStats.Legends[0].CustomItems[1].Color = Color.DarkGray;
				this.chartStats.Legends[0].CustomItems[1].BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.Percent25;
			}

			this.chartStats.ChartAreas[0].AxisY.Maximum = ((shownMax) / (this.GetAxisYDivider()));

			this.chartStats.ChartAreas[0].AxisY2.Enabled = (this.chartShowbits == true) ? System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True : System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;

			if (this.chartShowbits == true)
			{

				this.chartStats.ChartAreas[0].AxisY2.ScaleBreakStyle.Enabled = true;
				// The bits axis reuses the byte divider with the maximum times 8, so 1 MB on the
				// left axis lines up with 8 Mbit on the right.
				this.chartStats.ChartAreas[0].AxisY2.Maximum = ((shownMax * 8) / (this.GetAxisYDivider()));
				this.chartStats.ChartAreas[0].AxisY2.Title = this.FormatChartAxisY2Title();
			}

			// This is an assignment inside the condition: it sets the scale-break flag and then
			// styles the break only when the flag is true.
			if (this.chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = this.chartScaleBreak)
			{
				this.chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Ragged;
				this.chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.LineWidth = 1;
				this.chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Spacing = 1;
			}

			this.chartStats.ChartAreas[0].CursorX.IsUserEnabled = true;
			this.chartStats.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
			this.chartStats.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
			this.chartStats.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;

            this.chartStats.ChartAreas[0].AxisX.IsLabelAutoFit = true;
			this.chartStats.ChartAreas[0].AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.StaggeredLabels | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep45;
			this.chartStats.ChartAreas[0].AxisX.LabelStyle.Format = GetLabelType();
			this.chartStats.ChartAreas[0].AxisX.LineColor = this.chartStats.ChartAreas[0].AxisY.LineColor = Color.LightGray;
			this.chartStats.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
			// Ranked charts use category labels, so every bar gets a label and no date interval
			// type applies.
			this.chartStats.ChartAreas[0].AxisX.Interval = (stats.Sort == StatsSortBy.Time) ? this.GetDateTimeInterval() : 1;

			if (stats.Sort == StatsSortBy.Time)
			{
				this.chartStats.ChartAreas[0].AxisX.IntervalType = this.GetDateTimeIntervalType();
			}

                this.chartStats.Series[0].ChartType = this.chartStats.Series[1].ChartType = (chartStacked) ? System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn : System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
			this.chartStats.Titles[0].Font = new Font("Arial", 10, FontStyle.Bold);
            this.chartStats.ChartAreas[0].AxisY.TitleFont = this.chartStats.ChartAreas[0].AxisY2.TitleFont = this.chartStats.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 9, FontStyle.Regular);
            this.chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = chartScaleBreak;	
            
            this.chartStats.ChartAreas[0].AxisY.IsLabelAutoFit = true;
			this.chartStats.ChartAreas[0].AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont;
            this.chartStats.ChartAreas[0].AxisY.LabelAutoFitMinFontSize = 7;
			this.chartStats.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
			this.chartStats.ChartAreas[0].AxisY.Title = this.FormatChartAxisYTitle();
			this.chartStats.ChartAreas[0].AxisY.Maximum = shownMax / this.GetAxisYDivider();
			this.chartStats.ChartAreas[0].AxisX.IsMarginVisible = true;
			this.chartStats.ChartAreas[0].AxisX.Title = this.FormatChartAxisXTitle();
			this.chartStats.ChartAreas[0].IsSameFontSizeForAllAxes = false;
			this.chartStats.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
			this.chartStats.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
		}

		private void SetAllLangStrings()
		{

			this.buttonNextPeriod.Text = this.GetLangString("BTN_STATS_NEXT", "Next");
			this.buttonPrevPeriod.Text = this.GetLangString("BTN_STATS_PREV", "Prev");
			this.checkBoxStacked.Text = this.GetLangString("CHK_STATS_STACKED", "Stacked");
			this.checkBoxShowBits.Text = this.GetLangString("CHK_STATS_SHOWBITS", "Show bits");
			this.checkBoxScaleBreak.Text = this.GetLangString("CHK_STATS_SCALEBREAK", "Scale break");
			this.checkBox3D.Text = this.GetLangString("CHK_STATS_3DVIEW", "3D view");
			this.buttonUp.Text = this.GetLangString("BTN_STATS_UP", "Up");
			this.buttonSave.Text = this.GetLangString("BTN_STATS_SAVE_DIALOG", "Save...");
			this.buttonExport.Text = this.GetLangString("BTN_STATS_EXPORT_DIALOG", "Export...");
			this.buttonFilters.Text = this.GetLangString("BTN_STATS_FILTERS_DIALOG", "Filters...");
			this.buttonRefresh.Text = this.GetLangString("BTN_STATS_REFRESH", "Refresh");
			this.buttonShowChartInterval.Text = this.GetLangString("BTN_STATS_SHOW", "Show");
            this.buttonShowChartSorting.Text = this.GetLangString("BTN_STATS_SHOW", "Show");
			this.linkLabelFilters.Text = this.GetLangString("LBL_STATS_FILTERS", "Filters") + ":";
			this.groupBoxTimePeriod.Text = this.GetLangString("LBL_STATS_TIME_PERIOD", "Time period");
			this.groupBoxTimeInterval.Text = this.GetLangString("LBL_STATS_TIME_INTERVAL", "Time interval");
            this.groupBoxSorting.Text = this.GetLangString("LBL_STATS_SORTING", "Sorting");
            this.labelNumOfRows.Text = this.GetLangString("LBL_STATS_SORTING_COUNT", "Count") + ":";
			this.labelSortBy.Text = this.GetLangString("LBL_STATS_SORTING_SORTBY", "Sort by") + ":";
			this.labelTimeIntervalUnits.Text = this.GetLangString("LBL_UNITS", "Units") + ":";
			this.labelTimeIntervalStart.Text = this.GetLangString("LBL_STATS_TIME_INTERVAL_START", "Start") + ":";
			this.labelTimeIntervalEnd.Text = this.GetLangString("LBL_STATS_TIME_INTERVAL_END", "End") + ":";

		}

		private void buttonSave_Click(object sender, EventArgs e)
		{

			SaveFileDialog sfd = new SaveFileDialog();

			sfd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
			sfd.FilterIndex = 2;
			sfd.RestoreDirectory = true;

			if (sfd.ShowDialog() == DialogResult.OK)
			{

				// The format is chosen from the file name ending. Any ending not listed here is
				// saved as a bitmap.
				System.Windows.Forms.DataVisualization.Charting.ChartImageFormat imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;

				if (sfd.FileName.EndsWith("bmp"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;
				}
				else if (sfd.FileName.EndsWith("jpg"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
				}
				else if (sfd.FileName.EndsWith("emf"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Emf;
				}
				else if (sfd.FileName.EndsWith("gif"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Gif;
				}
				else if (sfd.FileName.EndsWith("png"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png;
				}
				else if (sfd.FileName.EndsWith("tif"))
				{
					imgFmt = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Tiff;
				}

				this.chartStats.SaveImage(sfd.FileName, imgFmt);
			}

		}

		private void buttonFilters_Click(object sender, EventArgs e)
		{

			NLStatsFiltersDialog fDlg = new NLStatsFiltersDialog(_bc, stats.Filters, _client);

			fDlg.StartPosition = FormStartPosition.CenterParent;
			fDlg.ShowDialog(this);

			if (fDlg.fltsSaved == false)
			{
				return;
			}

			this.stats.Filters = fDlg.Filters;

			// Filters are replaced only when the dialog reports they were saved. Cancelling keeps
			// the current data.
			GetAndDisplayStats();
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			// The service is asked to refresh its statistics before the chart is queried again.
			this._bc.RefreshStats();
			GetAndDisplayStats();
		}

		private void linkLabelFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.buttonFilters_Click(sender, e);
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{

			SaveFileDialog sfd = new SaveFileDialog();

			sfd.Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt";
			// FilterIndex is one-based, and 0 selects the first entry, CSV.
			sfd.FilterIndex = 0;
			sfd.RestoreDirectory = true;

			if (sfd.ShowDialog() == DialogResult.OK)
			{

				TextWriter writer = new StreamWriter(sfd.FileName);

				string line = "DataIn,DataOut,TimeStart,DateStart,TimeEnd,DateEnd";

				if (stats.Sort == StatsSortBy.AppsDown || stats.Sort == StatsSortBy.AppsUp)
				{
					line += ",Application";
				}

				if (stats.Sort == StatsSortBy.UserDown || stats.Sort == StatsSortBy.UserUp)
				{
					line += ",User";
				}

				writer.WriteLine(line);

				for (int i = 0; i < stats.Data.dataIn.Length; i++)
				{
					// A time sort exports every column, including zeros. A ranked sort exports
					// only non-empty rows, matching what the chart shows.
					if (stats.Sort == StatsSortBy.Time || stats.Data.dataIn[i] != 0 || stats.Data.dataOut[i] != 0)
					{
						DateTime tStart;
						DateTime tEnd;

						if (this.stats.Sort == StatsSortBy.Time)
						{
							tStart = this.GetAxisXColumnTime(i);
							// A column ends where the next column starts. For a Day view, column 5
							// spans 05:00 to 06:00.
							tEnd = this.GetAxisXColumnTime(i + 1);
						}
						else
						{
							tStart = this.stats.Time;
							// Ranked rows cover the whole period, and the end is shown as its last
							// second, for example 23:59:59 for a day.
							tEnd = this.stats.Time.AddSeconds(this.GetLengthOfTimePeriodInSeconds() - 1);
						}

						// The time and date of each endpoint are written as separate fields, so
						// each timestamp spans two CSV columns.
						line = stats.Data.dataIn[i] + "," + stats.Data.dataOut[i] + "," + tStart.ToLongTimeString() + ", " + tStart.ToShortDateString() + "," + tEnd.ToLongTimeString() + ", " + tEnd.ToShortDateString();

						if (stats.Sort != StatsSortBy.Time)
						{
							line += ", " + stats.Data.axisXDesc[i];
						}

						writer.WriteLine(line);
					}
				}

				writer.Close();

			}
		}

		private void buttonShowChartSorted_Click(object sender, EventArgs e)
		{

			if (this.stats == null)
			{
				return;
			}

			StatsSortBy sortBy = ((StatsSortByWrapper)this.comboBoxSortByType.SelectedItem).SortBy;
			// The control limits this to 1 to 1000, so the LIMIT clause is always positive. A
			// reload happens only if the sort or row count changed.
			ulong maxNumOfRows = (ulong)this.numericUpDownRows.Value;

			if (sortBy != this.stats.Sort || maxNumOfRows != this.stats.MaxNumOfRows)
			{
				this.stats.MaxNumOfRows = maxNumOfRows;
				this.stats.Sort = sortBy;
				GetAndDisplayStats();
			}

		}

		private void buttonShowChartInterval_Click(object sender, EventArgs e)
		{

			DateTime startTime = dateTimePickerStartTime.Value;
			DateTime startDate = dateTimePickerStartDate.Value;
			DateTime endTime = dateTimePickerEndTime.Value;
			DateTime endDate = dateTimePickerEndDate.Value;

			if (comboBoxIntervalUnits.SelectedItem == null)
			{
				return;
			}

			StatsIntervalType intervalUnits = ((StatsIntervalTypeWrapper)comboBoxIntervalUnits.SelectedItem).IntType;

			// The interval must start strictly before it ends. When the dates are equal, the start
			// time must be before the end time.
			if ((startDate > endDate) || ((startDate == endDate) && startTime >= endTime))
			{
				MessageBox.Show(this.GetLangString("MSQ_STATS_INVALID_TIME_DATE", "Invalid time/date."), "NetLimiter 3");
				return;
			}

			DateTime intervalStart;
			DateTime intervalEnd;

			switch (intervalUnits)
			{

				case StatsIntervalType.Day:
					// Formatting to a short date and parsing it back with the current culture
					// drops the time of day, leaving midnight.
					intervalStart = DateTime.Parse(startDate.ToShortDateString());
					intervalEnd = DateTime.Parse(endDate.ToShortDateString());
					break;

				case StatsIntervalType.Hour:
					intervalStart = DateTime.Parse(startDate.ToShortDateString()).AddHours(startTime.Hour);
					intervalEnd = DateTime.Parse(endDate.ToShortDateString()).AddHours(endTime.Hour);
					break;

				case StatsIntervalType.Month:
					intervalStart = DateTime.Parse(startDate.ToShortDateString()).AddDays(-startDate.Day + 1);
					intervalEnd = DateTime.Parse(endDate.ToShortDateString()).AddDays(-endDate.Day + 1);
					break;

				case StatsIntervalType.Year:
					intervalStart = DateTime.Parse(startDate.ToShortDateString()).AddDays(-startDate.Day + 1).AddMonths(-startDate.Month + 1);
					intervalEnd = DateTime.Parse(endDate.ToShortDateString()).AddDays(-endDate.Day + 1).AddMonths(-endDate.Month + 1);
					break;

				default:
					intervalStart = intervalEnd = DateTime.Now;
					break;

			}

			// Rounding to the chosen unit can make both ends equal. For example, two times on the
			// same day with Day units collapse to one instant and are rejected.
			if (intervalStart == intervalEnd)
			{
				MessageBox.Show(this.GetLangString("MSQ_STATS_INVALID_TIME_DATE", "Invalid time/date."), "NetLimiter 3");
				return;
			}

			if (stats == null)
			{
				this.stats = new Stats(StatsType.Interval, intervalStart, intervalEnd, intervalUnits);
			}
			else
			{

				// An identical interval is not reloaded.
				if (intervalStart == stats.Time && intervalEnd == stats.Time2 && intervalUnits == stats.IntType)
				{
					return;
				}

				this.stats.Time = intervalStart;
				this.stats.Time2 = intervalEnd;
				this.stats.Type = StatsType.Interval;
				this.stats.IntType = intervalUnits;

			}

			this.GetAndDisplayStats();

		}
		#endregion Private Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			this.groupBoxSorting = new System.Windows.Forms.GroupBox();
			this.comboBoxSortByType = new System.Windows.Forms.ComboBox();
			this.buttonShowChartSorting = new System.Windows.Forms.Button();
			this.labelNumOfRows = new System.Windows.Forms.Label();
			this.labelSortBy = new System.Windows.Forms.Label();
			this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
			this.buttonFilters = new System.Windows.Forms.Button();
			this.treeViewStatsTime = new System.Windows.Forms.TreeView();
			this.buttonUp = new System.Windows.Forms.Button();
			this.checkBox3D = new System.Windows.Forms.CheckBox();
			this.checkBoxStacked = new System.Windows.Forms.CheckBox();
			this.checkBoxShowBits = new System.Windows.Forms.CheckBox();
			this.checkBoxScaleBreak = new System.Windows.Forms.CheckBox();
			this.buttonNextPeriod = new System.Windows.Forms.Button();
			this.buttonPrevPeriod = new System.Windows.Forms.Button();
			this.chartStats = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.linkLabelFilters = new System.Windows.Forms.LinkLabel();
			this.groupBoxTimePeriod = new System.Windows.Forms.GroupBox();
			this.groupBoxTimeInterval = new System.Windows.Forms.GroupBox();
			this.comboBoxIntervalUnits = new System.Windows.Forms.ComboBox();
			this.labelTimeIntervalUnits = new System.Windows.Forms.Label();
			this.buttonShowChartInterval = new System.Windows.Forms.Button();
			this.labelTimeIntervalEnd = new System.Windows.Forms.Label();
			this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
			this.labelTimeIntervalStart = new System.Windows.Forms.Label();
			this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.groupBoxChartOptions = new System.Windows.Forms.GroupBox();
			this.groupBoxSorting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartStats)).BeginInit();
			this.groupBoxTimePeriod.SuspendLayout();
			this.groupBoxTimeInterval.SuspendLayout();
			this.groupBoxChartOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSorting
			// 
			this.groupBoxSorting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSorting.Controls.Add(this.comboBoxSortByType);
			this.groupBoxSorting.Controls.Add(this.buttonShowChartSorting);
			this.groupBoxSorting.Controls.Add(this.labelNumOfRows);
			this.groupBoxSorting.Controls.Add(this.labelSortBy);
			this.groupBoxSorting.Controls.Add(this.numericUpDownRows);
			this.groupBoxSorting.Location = new System.Drawing.Point(488, 343);
			this.groupBoxSorting.Name = "groupBoxSorting";
			this.groupBoxSorting.Size = new System.Drawing.Size(240, 67);
			this.groupBoxSorting.TabIndex = 14;
			this.groupBoxSorting.TabStop = false;
			this.groupBoxSorting.Text = "Sorting";
			// 
			// comboBoxSortByType
			// 
			this.comboBoxSortByType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSortByType.FormattingEnabled = true;
			this.comboBoxSortByType.Location = new System.Drawing.Point(86, 11);
			this.comboBoxSortByType.Name = "comboBoxSortByType";
			this.comboBoxSortByType.Size = new System.Drawing.Size(148, 21);
			this.comboBoxSortByType.TabIndex = 16;
			// 
			// buttonShowChartSorting
			// 
			this.buttonShowChartSorting.Location = new System.Drawing.Point(151, 38);
			this.buttonShowChartSorting.Name = "buttonShowChartSorting";
			this.buttonShowChartSorting.Size = new System.Drawing.Size(83, 23);
			this.buttonShowChartSorting.TabIndex = 15;
			this.buttonShowChartSorting.Text = "Show";
			this.buttonShowChartSorting.UseVisualStyleBackColor = true;
			this.buttonShowChartSorting.Click += new System.EventHandler(this.buttonShowChartSorted_Click);
			// 
			// labelNumOfRows
			// 
			this.labelNumOfRows.AutoSize = true;
			this.labelNumOfRows.Location = new System.Drawing.Point(6, 44);
			this.labelNumOfRows.Name = "labelNumOfRows";
			this.labelNumOfRows.Size = new System.Drawing.Size(47, 13);
			this.labelNumOfRows.TabIndex = 3;
			this.labelNumOfRows.Text = "Number:";
			// 
			// labelSortBy
			// 
			this.labelSortBy.AutoSize = true;
			this.labelSortBy.Location = new System.Drawing.Point(6, 17);
			this.labelSortBy.Name = "labelSortBy";
			this.labelSortBy.Size = new System.Drawing.Size(43, 13);
			this.labelSortBy.TabIndex = 2;
			this.labelSortBy.Text = "Sort by:";
			// 
			// numericUpDownRows
			// 
			this.numericUpDownRows.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownRows.Location = new System.Drawing.Point(86, 41);
			this.numericUpDownRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownRows.Name = "numericUpDownRows";
			this.numericUpDownRows.Size = new System.Drawing.Size(59, 20);
			this.numericUpDownRows.TabIndex = 1;
			this.numericUpDownRows.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// buttonFilters
			// 
			this.buttonFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFilters.Enabled = false;
			this.buttonFilters.Location = new System.Drawing.Point(562, 8);
			this.buttonFilters.Name = "buttonFilters";
			this.buttonFilters.Size = new System.Drawing.Size(80, 25);
			this.buttonFilters.TabIndex = 10;
			this.buttonFilters.Text = "Filters...";
			this.buttonFilters.UseVisualStyleBackColor = true;
			this.buttonFilters.Click += new System.EventHandler(this.buttonFilters_Click);
			// 
			// treeViewStatsTime
			// 
			this.treeViewStatsTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewStatsTime.HideSelection = false;
			this.treeViewStatsTime.Location = new System.Drawing.Point(7, 19);
			this.treeViewStatsTime.Name = "treeViewStatsTime";
			this.treeViewStatsTime.Size = new System.Drawing.Size(227, 172);
			this.treeViewStatsTime.TabIndex = 9;
			// 
			// buttonUp
			// 
			this.buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonUp.Enabled = false;
			this.buttonUp.Location = new System.Drawing.Point(184, 470);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(80, 25);
			this.buttonUp.TabIndex = 7;
			this.buttonUp.Text = "Up";
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// checkBox3D
			// 
			this.checkBox3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox3D.AutoSize = true;
			this.checkBox3D.Enabled = false;
			this.checkBox3D.Location = new System.Drawing.Point(167, 11);
			this.checkBox3D.Name = "checkBox3D";
			this.checkBox3D.Size = new System.Drawing.Size(66, 17);
			this.checkBox3D.TabIndex = 6;
			this.checkBox3D.Text = "3D View";
			this.checkBox3D.UseVisualStyleBackColor = true;
			this.checkBox3D.CheckedChanged += new System.EventHandler(this.checkBox3D_CheckedChanged);
			// 
			// checkBoxStacked
			// 
			this.checkBoxStacked.AutoSize = true;
			this.checkBoxStacked.Enabled = false;
			this.checkBoxStacked.Location = new System.Drawing.Point(6, 56);
			this.checkBoxStacked.Name = "checkBoxStacked";
			this.checkBoxStacked.Size = new System.Drawing.Size(66, 17);
			this.checkBoxStacked.TabIndex = 5;
			this.checkBoxStacked.Text = "Stacked";
			this.checkBoxStacked.UseVisualStyleBackColor = true;
			this.checkBoxStacked.CheckedChanged += new System.EventHandler(this.checkBoxStacked_CheckedChanged);
			// 
			// checkBoxShowBits
			// 
			this.checkBoxShowBits.AutoSize = true;
			this.checkBoxShowBits.Enabled = false;
			this.checkBoxShowBits.Location = new System.Drawing.Point(6, 11);
			this.checkBoxShowBits.Name = "checkBoxShowBits";
			this.checkBoxShowBits.Size = new System.Drawing.Size(72, 17);
			this.checkBoxShowBits.TabIndex = 4;
			this.checkBoxShowBits.Text = "Show bits";
			this.checkBoxShowBits.UseVisualStyleBackColor = true;
			this.checkBoxShowBits.CheckedChanged += new System.EventHandler(this.checkBoxShowBits_CheckedChanged);
			// 
			// checkBoxScaleBreak
			// 
			this.checkBoxScaleBreak.AutoSize = true;
			this.checkBoxScaleBreak.Enabled = false;
			this.checkBoxScaleBreak.Location = new System.Drawing.Point(6, 34);
			this.checkBoxScaleBreak.Name = "checkBoxScaleBreak";
			this.checkBoxScaleBreak.Size = new System.Drawing.Size(83, 17);
			this.checkBoxScaleBreak.TabIndex = 3;
			this.checkBoxScaleBreak.Text = "Scale break";
			this.checkBoxScaleBreak.UseVisualStyleBackColor = true;
			this.checkBoxScaleBreak.CheckedChanged += new System.EventHandler(this.checkBoxScaleBreak_CheckedChanged);
			// 
			// buttonNextPeriod
			// 
			this.buttonNextPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonNextPeriod.Enabled = false;
			this.buttonNextPeriod.Location = new System.Drawing.Point(98, 470);
			this.buttonNextPeriod.Name = "buttonNextPeriod";
			this.buttonNextPeriod.Size = new System.Drawing.Size(80, 25);
			this.buttonNextPeriod.TabIndex = 2;
			this.buttonNextPeriod.Text = "Next";
			this.buttonNextPeriod.UseVisualStyleBackColor = true;
			this.buttonNextPeriod.Click += new System.EventHandler(this.buttonNextPeriod_Click);
			// 
			// buttonPrevPeriod
			// 
			this.buttonPrevPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPrevPeriod.Enabled = false;
			this.buttonPrevPeriod.Location = new System.Drawing.Point(12, 470);
			this.buttonPrevPeriod.Name = "buttonPrevPeriod";
			this.buttonPrevPeriod.Size = new System.Drawing.Size(80, 25);
			this.buttonPrevPeriod.TabIndex = 1;
			this.buttonPrevPeriod.Text = "Prev";
			this.buttonPrevPeriod.UseVisualStyleBackColor = true;
			this.buttonPrevPeriod.Click += new System.EventHandler(this.buttonPrevPeriod_Click);
			// 
			// chartStats
			// 
			this.chartStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
			this.chartStats.ChartAreas.Add(chartArea1);
			this.chartStats.Enabled = false;
            legend1.Name = "Legend1";
			this.chartStats.Legends.Add(legend1);
			this.chartStats.Location = new System.Drawing.Point(12, 33);
			this.chartStats.Name = "chartStats";
			this.chartStats.Size = new System.Drawing.Size(470, 431);
			this.chartStats.TabIndex = 0;
			this.chartStats.Text = "Stats";
			this.chartStats.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartStats_MouseClick);
			this.chartStats.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartStats_MouseMove);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefresh.Enabled = false;
			this.buttonRefresh.Location = new System.Drawing.Point(648, 8);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(80, 25);
			this.buttonRefresh.TabIndex = 11;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// linkLabelFilters
			// 
			this.linkLabelFilters.AutoSize = true;
			this.linkLabelFilters.Enabled = false;
			this.linkLabelFilters.Location = new System.Drawing.Point(12, 9);
			this.linkLabelFilters.Name = "linkLabelFilters";
			this.linkLabelFilters.Size = new System.Drawing.Size(106, 13);
			this.linkLabelFilters.TabIndex = 12;
			this.linkLabelFilters.TabStop = true;
			this.linkLabelFilters.Text = "Filters: BLA BLA BLA";
			this.linkLabelFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelFilters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFilters_LinkClicked);
			// 
			// groupBoxTimePeriod
			// 
			this.groupBoxTimePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTimePeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBoxTimePeriod.Controls.Add(this.treeViewStatsTime);
			this.groupBoxTimePeriod.Location = new System.Drawing.Point(488, 33);
			this.groupBoxTimePeriod.Name = "groupBoxTimePeriod";
			this.groupBoxTimePeriod.Size = new System.Drawing.Size(240, 197);
			this.groupBoxTimePeriod.TabIndex = 15;
			this.groupBoxTimePeriod.TabStop = false;
			this.groupBoxTimePeriod.Text = "Time period";
			// 
			// groupBoxTimeInterval
			// 
			this.groupBoxTimeInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTimeInterval.Controls.Add(this.comboBoxIntervalUnits);
			this.groupBoxTimeInterval.Controls.Add(this.labelTimeIntervalUnits);
			this.groupBoxTimeInterval.Controls.Add(this.buttonShowChartInterval);
			this.groupBoxTimeInterval.Controls.Add(this.labelTimeIntervalEnd);
			this.groupBoxTimeInterval.Controls.Add(this.dateTimePickerEndTime);
			this.groupBoxTimeInterval.Controls.Add(this.dateTimePickerEndDate);
			this.groupBoxTimeInterval.Controls.Add(this.labelTimeIntervalStart);
			this.groupBoxTimeInterval.Controls.Add(this.dateTimePickerStartTime);
			this.groupBoxTimeInterval.Controls.Add(this.dateTimePickerStartDate);
			this.groupBoxTimeInterval.Location = new System.Drawing.Point(488, 236);
			this.groupBoxTimeInterval.Name = "groupBoxTimeInterval";
			this.groupBoxTimeInterval.Size = new System.Drawing.Size(240, 101);
			this.groupBoxTimeInterval.TabIndex = 16;
			this.groupBoxTimeInterval.TabStop = false;
			this.groupBoxTimeInterval.Text = "Time interval";
			// 
			// comboBoxIntervalUnits
			// 
			this.comboBoxIntervalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIntervalUnits.FormattingEnabled = true;
			this.comboBoxIntervalUnits.Location = new System.Drawing.Point(61, 69);
			this.comboBoxIntervalUnits.Name = "comboBoxIntervalUnits";
			this.comboBoxIntervalUnits.Size = new System.Drawing.Size(84, 21);
			this.comboBoxIntervalUnits.TabIndex = 15;
			// 
			// labelTimeIntervalUnits
			// 
			this.labelTimeIntervalUnits.AutoSize = true;
			this.labelTimeIntervalUnits.Location = new System.Drawing.Point(6, 74);
			this.labelTimeIntervalUnits.Name = "labelTimeIntervalUnits";
			this.labelTimeIntervalUnits.Size = new System.Drawing.Size(34, 13);
			this.labelTimeIntervalUnits.TabIndex = 14;
			this.labelTimeIntervalUnits.Text = "Units:";
			// 
			// buttonShowChartInterval
			// 
			this.buttonShowChartInterval.Location = new System.Drawing.Point(151, 69);
			this.buttonShowChartInterval.Name = "buttonShowChartInterval";
			this.buttonShowChartInterval.Size = new System.Drawing.Size(81, 23);
			this.buttonShowChartInterval.TabIndex = 12;
			this.buttonShowChartInterval.Text = "Show";
			this.buttonShowChartInterval.UseVisualStyleBackColor = true;
			this.buttonShowChartInterval.Click += new System.EventHandler(this.buttonShowChartInterval_Click);
			// 
			// labelTimeIntervalEnd
			// 
			this.labelTimeIntervalEnd.AutoSize = true;
			this.labelTimeIntervalEnd.Location = new System.Drawing.Point(6, 47);
			this.labelTimeIntervalEnd.Name = "labelTimeIntervalEnd";
			this.labelTimeIntervalEnd.Size = new System.Drawing.Size(29, 13);
			this.labelTimeIntervalEnd.TabIndex = 9;
			this.labelTimeIntervalEnd.Text = "End:";
			// 
			// dateTimePickerEndTime
			// 
			this.dateTimePickerEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerEndTime.Location = new System.Drawing.Point(62, 43);
			this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
			this.dateTimePickerEndTime.ShowUpDown = true;
			this.dateTimePickerEndTime.Size = new System.Drawing.Size(83, 20);
			this.dateTimePickerEndTime.TabIndex = 8;
			// 
			// dateTimePickerEndDate
			// 
			this.dateTimePickerEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerEndDate.Location = new System.Drawing.Point(151, 43);
			this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
			this.dateTimePickerEndDate.ShowUpDown = true;
			this.dateTimePickerEndDate.Size = new System.Drawing.Size(83, 20);
			this.dateTimePickerEndDate.TabIndex = 7;
			// 
			// labelTimeIntervalStart
			// 
			this.labelTimeIntervalStart.AutoSize = true;
			this.labelTimeIntervalStart.Location = new System.Drawing.Point(6, 22);
			this.labelTimeIntervalStart.Name = "labelTimeIntervalStart";
			this.labelTimeIntervalStart.Size = new System.Drawing.Size(50, 13);
			this.labelTimeIntervalStart.TabIndex = 4;
			this.labelTimeIntervalStart.Text = "Zacatek:";
			// 
			// dateTimePickerStartTime
			// 
			this.dateTimePickerStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerStartTime.Location = new System.Drawing.Point(62, 17);
			this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
			this.dateTimePickerStartTime.ShowUpDown = true;
			this.dateTimePickerStartTime.Size = new System.Drawing.Size(83, 20);
			this.dateTimePickerStartTime.TabIndex = 1;
			// 
			// dateTimePickerStartDate
			// 
			this.dateTimePickerStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStartDate.Location = new System.Drawing.Point(151, 17);
			this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
			this.dateTimePickerStartDate.ShowUpDown = true;
			this.dateTimePickerStartDate.Size = new System.Drawing.Size(83, 20);
			this.dateTimePickerStartDate.TabIndex = 0;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(316, 470);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(80, 25);
			this.buttonSave.TabIndex = 8;
			this.buttonSave.Text = "Save...";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExport.Enabled = false;
			this.buttonExport.Location = new System.Drawing.Point(402, 470);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(80, 25);
			this.buttonExport.TabIndex = 17;
			this.buttonExport.Text = "Export...";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// groupBoxChartOptions
			// 
			this.groupBoxChartOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxChartOptions.Controls.Add(this.checkBoxShowBits);
			this.groupBoxChartOptions.Controls.Add(this.checkBoxStacked);
			this.groupBoxChartOptions.Controls.Add(this.checkBoxScaleBreak);
			this.groupBoxChartOptions.Controls.Add(this.checkBox3D);
			this.groupBoxChartOptions.Location = new System.Drawing.Point(489, 416);
			this.groupBoxChartOptions.Name = "groupBoxChartOptions";
			this.groupBoxChartOptions.Size = new System.Drawing.Size(239, 79);
			this.groupBoxChartOptions.TabIndex = 18;
			this.groupBoxChartOptions.TabStop = false;
			// 
			// NLStatsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(733, 501);
			this.Controls.Add(this.groupBoxChartOptions);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.groupBoxTimeInterval);
			this.Controls.Add(this.groupBoxTimePeriod);
			this.Controls.Add(this.groupBoxSorting);
			this.Controls.Add(this.linkLabelFilters);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonFilters);
			this.Controls.Add(this.chartStats);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonPrevPeriod);
			this.Controls.Add(this.buttonUp);
			this.Controls.Add(this.buttonNextPeriod);
			this.Name = "NLStatsForm";
			this.Text = " ";
			this.Load += new System.EventHandler(this.NLStatsForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NLStatsForm_FormClosing);
			this.groupBoxSorting.ResumeLayout(false);
			this.groupBoxSorting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartStats)).EndInit();
			this.groupBoxTimePeriod.ResumeLayout(false);
			this.groupBoxTimeInterval.ResumeLayout(false);
			this.groupBoxTimeInterval.PerformLayout();
			this.groupBoxChartOptions.ResumeLayout(false);
			this.groupBoxChartOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
