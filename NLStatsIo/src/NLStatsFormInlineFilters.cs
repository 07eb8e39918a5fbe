/*
 * Queries per-period download and upload totals through the base client and draws them as two
 * column series. A fetch starts in GetAndDisplayStats, which copies the filter lists into
 * stats.Filters and then issues one asynchronous SQL select per chart slot. Each OnStatsSelect
 * reply is parsed into stats.Data, the chart is redrawn, and the next slot is requested until
 * every slot is filled. recvDataInProgress spans that whole chain and blocks new fetches, while
 * nodeChanged defers a node change until the pending reply arrives. Navigation handlers (tree,
 * chart clicks, Prev/Next/Up) only rewrite stats.Type and stats.Time before starting a new fetch.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using MSXML2;
using NLClientAppLib;
using NLBaseCliLib;

namespace NLStatsIo
{
	public partial class NLStatsForm : System.Windows.Forms.Form
	{
		#region Variables

		/// <summary>
		/// Compared with incoming nodes in SetNode and client_OnNodeSelected, so selecting the same
		/// node again does not clear filters or refetch.
		/// </summary>
		private INLNode          _node;
		private NLBaseClient     _bc;
		private NLClient 		 _client;

		/// <summary>
		/// Current period being charted: its Type and Time drive slot count, query windows, labels
		/// and titles, and its Data and Filters are replaced on every fetch.
		/// </summary>
		private Stats 			 stats;
		private bool             chartStacked;
		private bool             chartShowbits;
		private bool             chartScaleBreak;
		private bool             chart3D;

		/// <summary>
		/// Set by SetNode; the timer tick turns it into at most one GC.Collect per second, however
		/// many node changes happen in between.
		/// </summary>
		private bool 			 _forceGC;
		private Timer			 _timer = new Timer();
		/// <summary>
		/// True from GetAndDisplayStats_START until GetAndDisplayStats_END; while set, a new fetch
		/// and tree selections are ignored, and node changes are only recorded.
		/// </summary>
		private bool			 recvDataInProgress;
		/// <summary>
		/// Set when a node changes during a fetch, so the next reply is discarded and a fresh fetch
		/// is started instead.
		/// </summary>
		private bool			 nodeChanged;
		/// <summary>
		/// Per-fetch query state (base time, slot boundaries, SQL pieces and the slot currently
		/// awaited), shared by the partial query and the reply handler.
		/// </summary>
		private StatsSessionProperties statsSessProps;
		#endregion

		#region Utility methods
		/// <summary>
		/// Without a client the caller's default is used; if the chosen value is null the literal
		/// text "null" is returned, so callers never get a null string.
		/// </summary>
		private String GetLangString(String id, String defVal)
		{
			String ret = "";
			if(_client == null)
				ret = defVal;
			else
				ret = _client.GetLangString(id);
			if(ret != null)
				return ret;
			return defVal;
		}

		/// <summary>
		/// Doubles each single quote so a value stays inside its '...' SQL literal; a null passes
		/// through and then concatenates as empty text.
		/// </summary>
		private static String EscapeSql(String value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion

		#region Properties
		#endregion

		#region Events

		// form event handlers
		private void NLStatsForm_Load(object sender, System.EventArgs e)
		{
			// set up handlers
			this.Disposed += new EventHandler(NLStatsForm_Disposed);

			// One-second tick: a pending GC request is served on the next tick rather than at
			// once.
			_timer.Interval = 1000;
			_timer.Tick    += new EventHandler(_gcTimer_Tick);
			_timer.Start();
		}

		private void _gcTimer_Tick(object sender, EventArgs e)
		{
			if (_forceGC)
			{
				GC.Collect();
				_forceGC = false;
			}
		}

		private void NLStatsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}


	    public NLStatsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Wired here in code rather than in the designer; it starts a fetch whenever a period
			// node is picked.
			treeViewStatsTime.AfterSelect += new TreeViewEventHandler(treeViewStatsTime_AfterSelect);
		}

		private void SetNode(INLNode node)
		{
			// An unchanged node keeps the current filters and chart.
			if (_node == node) return;
			_node = node;
			// Filters are cleared before the new node may add its application, so the app list
			// ends up holding at most that one path.
			ClearFilterData();
			if (node != null)
			{
				// Climbs past connection and instance nodes until something else is reached; only
				// when that ancestor is an application node does its path become a filter.
				INLNode parentAppNode = node;
				// find application node, there are many possible parents
				while (parentAppNode is INLCnnNode || parentAppNode is INLInstNode)
					parentAppNode = parentAppNode.ParentNode;
				if (parentAppNode is INLAppNode) 
				{
					INLAppNode appNode = parentAppNode as INLAppNode;
					listBoxApps.Items.Add(appNode.FilePath);
				}
				// During a fetch the new node is only recorded; baseCli_OnStatsSelect restarts the
				// fetch with the current stats once the pending reply lands.
				if (recvDataInProgress)
					nodeChanged = true;
				else
				{
					// A node change with no fetch running resets the view to today's hourly chart.
					DateTime today = DateTime.Today;
					stats = new Stats(StatsType.Day, today);
					GetAndDisplayStats();
				}
			}
			_forceGC = true;
		}

		// BaseCli.OnNodeSelected event handler
		public void client_OnNodeSelected(object nodeObj)
		{
			// Any failure, including a nodeObj that is not an INLNode, is shown to the user
			// instead of propagating to the caller.
			try
			{
				INLNode node = (INLNode) nodeObj;
				SetBaseClient(node != null ? node.BaseClient : null);
				if (_node != node)
					SetNode(node);
			}
			catch (System.Exception err)
			{
				MessageBox.Show(err.ToString());
			}
		}

		// BaseCli.OnStatsSelect event handler
		private void baseCli_OnStatsSelect(NLBaseClient BaseClient, String xml)
		{
			// A node changed mid-fetch: the reply is dropped, and recvDataInProgress must be
			// cleared first because GetAndDisplayStats_START returns early while it is set.
			if(nodeChanged)
			{
				nodeChanged = false;
				recvDataInProgress = false;
				GetAndDisplayStats();
			}
			else
			{
				// Normal path: store this slot's totals and request the next slot.
				GetAndDisplayStats_UPDATE(xml);
			}
		}
		// Connect
		public void ConnectToLocalBaseClient()
		{
			NLBaseClient bc = new NLBaseClientClass();
			if (bc == null)
				MessageBox.Show("Cannot create NLBaseClientClass");

			// The 4000 value bounds the wait for the connection; the client is attached only when
			// it ended up connected locally.
			bc.Connect();
			bc.WaitConnected(4000);

			if (bc.ConnectedLocally)
				SetBaseClient(bc);
		}


		// BaseCli.OnStateChanged event handler
		private void baseCli_OnStateChanged(NLBaseCliLib.NLBaseClient baseClient)
		{
			// State changes from any base client other than the attached one are ignored.
			if (_bc != baseClient) return;
			switch(baseClient.State)
			{
			case _NLBaseClientStateEnum.bcsReady: 
				break;
			// A re-initializing client drops the node and its filters but stays attached.
			case _NLBaseClientStateEnum.bcsInitializing:
				// clear filters, nodes
				SetNode(null);
				break;
			// A disabled client is detached and the node cleared.
			case _NLBaseClientStateEnum.bcsOff:	// base client disabled
				SetBaseClient(null);
				SetNode(null);
				break;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Builds two top-level year nodes, last year and this year; NLStatsTimeTreeViewNode
		/// supplies their children.
		/// </summary>
		private void GenerateTreeView()
		{
			DateTime startOfYear;
			// Subtracting DayOfYear-1 days gives 1 January: on day 64 (5 March in a common year)
			// it moves back 63 days.
			startOfYear = DateTime.Today.AddDays(1-DateTime.Today.DayOfYear);

			treeViewStatsTime.Nodes.Clear();
			treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Year, startOfYear.AddYears(-1)));
			treeViewStatsTime.Nodes.Add(new NLStatsTimeTreeViewNode(StatsType.Year, startOfYear));
		}

		/// <summary>
		/// Empties only the chosen filters, not the candidate combo boxes filled by GetClientData.
		/// </summary>
		private void ClearFilterData()
		{
			listBoxApps.Items.Clear();
			listBoxGroups.Items.Clear();
			listBoxIps.Items.Clear();
			listBoxUsers.Items.Clear();
			listBoxZones.Items.Clear();
		}

		private void ClearClientData()
		{
			//clear users list
			comboBoxUsers.Items.Clear();
			comboBoxApps.Items.Clear();
			comboBoxZones.Items.Clear();

			ClearFilterData();
		}


		/// <summary>
		/// Fills the candidate combo boxes from the base client: users from its users-and-groups
		/// XML, applications and zones from its settings document.
		/// </summary>
		private void GetClientData()
		{
			string xml;

			//users
			xml = _bc.LocalUsersAndGroups;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			// Each user element must have name and sid children; if one is missing
			// SelectSingleNode yields null and the InnerText access throws.
			XmlNodeList usersNodeList = doc.GetElementsByTagName("user");
			foreach(XmlNode userNode in usersNodeList)
			{
				string name = userNode.SelectSingleNode("name").InnerText;
				string sid  = userNode.SelectSingleNode("sid").InnerText;
				comboBoxUsers.Items.Add(new StatsUserGroup(name,sid));
			}

			//applications
			IXMLDOMDocument instPaths = (IXMLDOMDocument)_bc.SettingsXmlDocument;
			// Each app path text becomes a plain string item, and buttonAddApp_Click later
			// compares these strings.
			IXMLDOMNodeList appsList = instPaths.selectNodes("nl/app-list/app/path");
			for(int i = 0; i < appsList.length; i++)
			{
				comboBoxApps.Items.Add(appsList.get_item(i).text);
			}


			//zones
			appsList = instPaths.selectNodes("nl/zone-list/zone");
			for(int i = 0; i < appsList.length; i++)
			{
				StatsZone zone= new StatsZone(appsList.get_item(i).attributes.getNamedItem("id").text);
				IXMLDOMNodeList ipRanges = appsList.get_item(i).selectNodes("ip-range");
				// Every ip-range child is turned from its addr and mask attributes into a
				// StatsIpPair range on the zone, which GetFilters later expands into SQL range
				// conditions.
				for(int ipind = 0; ipind < ipRanges.length; ipind++)
				{
					StatsIpPair ipr = new StatsIpPair();
					ipr.FromNetworkMask(ipRanges.get_item(ipind).attributes.getNamedItem("addr").text, ipRanges.get_item(ipind).attributes.getNamedItem("mask").text);
					zone.AddIpRange(ipr);
				}
				comboBoxZones.Items.Add(zone);
			}
		}

		#endregion

		#region Test
		private void buttonAddIps_Click(object sender, System.EventArgs e)
		{
			// At least one side must be filled in; an empty side later means that side is not
			// filtered.
			if(textBoxLocalIp.TextLength == 0 && textBoxRemoteIp.TextLength == 0)
				return;
			
			
			StatsIpPair ipPair = new StatsIpPair(textBoxLocalIp.Text, textBoxRemoteIp.Text);

			// Duplicate detection relies on StatsIpPair's own equality.
			if(!listBoxIps.Items.Contains(ipPair))
				listBoxIps.Items.Add(ipPair);
		}
		#endregion
		#region handlers

		#region user/application filters
		private void buttonAddApp_Click(object sender, System.EventArgs e)
		{
			if(comboBoxApps.SelectedItem != null)
			{
				// The display text is stored, so for users the shown name
				// (StatsUserGroup.ToString) is what GetFilters matches against user.Name.
				string val = comboBoxApps.SelectedItem.ToString();
				bool found = false;
				foreach(string item in listBoxApps.Items)
				{
					if(item == val)
						found = true;
				}
				if(!found)
					listBoxApps.Items.Add(val);
			}
		}

		private void addUser_Click(object sender, System.EventArgs e)
		{
			if(comboBoxUsers.SelectedItem != null)
			{
				string val = comboBoxUsers.SelectedItem.ToString();
				bool found = false;
				foreach(string item in listBoxUsers.Items)
				{
					if(item == val)
						found = true;
				}
				if(!found)
					listBoxUsers.Items.Add(val);
			}
		}
	

		private void buttonRemoveApps_Click(object sender, System.EventArgs e)
		{
			// Removes the first selected item until none are left, because removing shifts the
			// SelectedItems collection and a foreach over it would break.
			while(listBoxApps.SelectedItems.Count > 0)
			{
				listBoxApps.Items.Remove(listBoxApps.SelectedItems[0]);
			}
		}

		private void buttonRemoveUsers_Click(object sender, System.EventArgs e)
		{
			while(listBoxUsers.SelectedItems.Count > 0)
			{
				listBoxUsers.Items.Remove(listBoxUsers.SelectedItems[0]);
			}
		}

	

		private void buttonRemoveIp_Click(object sender, System.EventArgs e)
		{
			while(listBoxIps.SelectedItems.Count > 0)
			{
				listBoxIps.Items.Remove(listBoxIps.SelectedItems[0]);
			}
		}

		#endregion

		#region Time related logic
		/// <summary>
		/// Returns whole seconds since the epoch as converted by ToLocalTime, minus the year's
		/// daylight-saving delta when value itself falls in daylight time; the result is the base
		/// that all query windows are added to.
		/// </summary>
		private ulong DateTimeToUnixTime(DateTime value)
		{
			TimeSpan span = (value - (new DateTime(1970, 1, 1)).ToLocalTime());

			// Normalize to Day Light Saving Time
			TimeZone tz = TimeZone.CurrentTimeZone;
			if(tz.IsDaylightSavingTime(value))
			{
				System.Globalization.DaylightTime dl = tz.GetDaylightChanges(value.Year);
				span -= dl.Delta;
			}
			
			// The cast to ulong drops the fractional seconds.
			return (ulong) span.TotalSeconds;
		}
		#endregion

		private void treeViewStatsTime_AfterSelect(object sender, System.EventArgs e)
		{
			// Ignored during a fetch; this also swallows the AfterSelect raised when
			// GetAndDisplayStats_START selects the node itself.
			if(recvDataInProgress)
				return;
			NLStatsTimeTreeViewNode treeNode;
			treeNode = (NLStatsTimeTreeViewNode)treeViewStatsTime.SelectedNode;
		
			stats = new Stats(treeNode.Type, treeNode.Time);

			GetAndDisplayStats();
		}

		private void DisplayChart()
		{
			// Prev, Next and Up stay disabled for a day interval, which has no fixed step or
			// parent period.
			buttonPrevPeriod.Enabled = buttonNextPeriod.Enabled = buttonUp.Enabled = stats.Type != StatsType.DayInterval;
			buttonSave.Enabled = chartStats.Enabled = checkBoxScaleBreak.Enabled = treeViewStatsTime.Enabled = checkBoxShowBits.Enabled = checkBoxStacked.Enabled = checkBox3D.Enabled = true;
			// Index 1 is the Chart tab.
			tabControl.SelectedIndex = 1;
		}

		/// <summary>
		/// Slots per chart: 6 ten-minute slots per hour, 24 hours, 7 days, the month's day count,
		/// 12 months, or an inclusive day span (1st to 3rd gives 3); an unknown type gives 0.
		/// </summary>
		private UInt64 GetNumberOfValues()
		{
			switch(stats.Type)
			{
				case StatsType.Hour: return 6;
				case StatsType.Day:  return 24;
				case StatsType.Week: return 7;
				case StatsType.Month: return (UInt64) DateTime.DaysInMonth(stats.Time.Year, stats.Time.Month);
				case StatsType.Year: return 12;
				case StatsType.DayInterval: return (UInt64) ((stats.Time2 - stats.Time).Days + 1);
			}
			return 0;
		}

		/// <summary>
		/// Returns each slot's end offset in seconds from the period start; a slot runs from the
		/// previous entry (0 for the first) up to its own. Day gives 3600, 7200, ... 86400.
		/// </summary>
		private UInt64[] GetTimeFactorsInSeconds()
		{
			UInt64 numOfValues = GetNumberOfValues();
			UInt64[] cont = new UInt64[numOfValues];
			for(UInt64 i = 0; i < numOfValues; i++)
			{
				UInt64 factor =  i+1; 
				switch(stats.Type)
				{
					case StatsType.Hour: cont[i] = factor * 600; break;
					case StatsType.Day:  cont[i] = factor * 3600; break;
					case StatsType.Week:
					case StatsType.Month:
					case StatsType.DayInterval:
						 cont[i] = factor * 3600 * 24; break;
					case StatsType.Year: 
						// Year slots are cumulative month lengths: January ends at 31*86400 =
						// 2678400, and February in a common year adds 28*86400 to reach 5097600.
						cont[i] = (UInt64)(86400*DateTime.DaysInMonth(stats.Time.Year, (Int32)factor)) + (i == 0?0:cont[i-1]); break;
				}
			}
			return cont;
		}

		/// <summary>
		/// Picks a power of 1024 for the larger of the two maxima, stepping up only once the value
		/// reaches 2048 of the next unit: 2047 bytes stays in bytes, 2048 gives 1024. For 3,000,000
		/// it stops at 1048576, since 3000000/2097152 is about 1.43.
		/// </summary>
		private double GetAxisYDivider()
		{
			UInt64 maxValue = stats.Data.maxIn > stats.Data.maxOut ? stats.Data.maxIn : stats.Data.maxOut;
			double axisYDivider = 1;

			while(maxValue/(axisYDivider*2) >= 1024)
				axisYDivider *= 1024;
			return axisYDivider;
		}

		/// <summary>
		/// Returns 10 for hour charts and 1 for every other known type.
		/// </summary>
		private int GetAxisXMultiplier()
		{
			switch(stats.Type)
			{
				case StatsType.Hour: return 10;
				case StatsType.Day:  
				case StatsType.Week:
				case StatsType.Month:
				case StatsType.Year:
				case StatsType.DayInterval: 
					return 1; 
			}
			return 0;
		}

		/// <summary>
		/// Hour slots are labelled 10., 20., ... 60.; day and month slots are numbered from 1.
		/// </summary>
		private String GetAxisXColumnName(int index)
		{
			switch(stats.Type)
			{
				case StatsType.Hour: return ((index+1)*10) + ".";
				case StatsType.Day:  return (index+1) + ".";
				// Rotates day names so the culture's first weekday is slot 0: with Monday first
				// (1), index 6 gives (1+6)%7 = 0, Sunday.
				case StatsType.Week: return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(((int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)+index)%7];
				case StatsType.Month:  return (index+1) + ".";
				case StatsType.Year:  return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[index];
				case StatsType.DayInterval:  return (stats.Time.AddDays((double)index)).ToShortDateString();
			}
			return "?????";
		}

		/// <summary>
		/// Start time of a slot, used as the X value of both points in PutStatsToChart.
		/// </summary>
		private DateTime GetAxisXColumnTime(int index)
		{
			switch(stats.Type)
			{
				case StatsType.Hour: return stats.Time.AddMinutes((double)index*10);
				case StatsType.Day:  return stats.Time.AddHours((double)index);
				case StatsType.Week: return stats.Time.AddDays((double)index);
				case StatsType.Month: return stats.Time.AddDays((double)index);
				case StatsType.Year: return stats.Time.AddMonths(index);
				case StatsType.DayInterval: return stats.Time.AddDays((double)index);
			}
			return stats.Time;
		}
		/// <summary>
		/// Starts from the transfers table and adds joins only for filters in use; the aliases and
		/// columns (Path, user.Name, LocalIp, RemoteIp) must match what FormatFiltersSqlConditions
		/// emits.
		/// </summary>
		private String FormatFiltersSqlTables()
		{
			// Form tables list. At first, base is a Transfers table
			String ret = "Transfers tran";

			// If there is need to show only specific applications, we need to join Apps table to get path
			if(stats.Filters.Apps != null && stats.Filters.Apps.Length > 0)
			{
				ret += " LEFT OUTER JOIN Apps app ON (tran.AppId=app.Id)";
			}

			// If there is need to filter by IP, we need to join Cnns table to get Remote and Local Ip
			if( (stats.Filters.IpRanges != null && stats.Filters.IpRanges.Count > 0) ||
				(stats.Filters.IpRangesRem != null && stats.Filters.IpRangesRem.Count > 0) ||
				(stats.Filters.IpsCnn != null && stats.Filters.IpsCnn.Count > 0))
			{
				// The connection join brings in LocalIp and RemoteIp, and is needed by the IP
				// pair, zone include and zone exclude conditions alike.
				ret += " JOIN (SELECT Cnns.*, proto.NLId as ProtoNLId from Cnns JOIN Protos proto ON (ProtoId=proto.Id)) cnn ON (tran.CnnId=cnn.Id)";
			}

			// If there is need to show only specific users, we need to join Users table to get name
			if(stats.Filters.Users != null && stats.Filters.Users.Length > 0)
			{
				ret += " LEFT OUTER JOIN Users user ON (tran.UserId=user.Id)";
			}
			return ret;
		}

		/// <summary>
		/// Returns a string of " AND (...)" groups appended after the time window of the WHERE
		/// clause; alternatives inside a group are ORed and the groups are ANDed, so an empty
		/// string means no filtering.
		/// </summary>
		private String FormatFiltersSqlConditions()
		{
			String filterCond = "";
			
			if(stats.Filters == null)
				return "";

			// If there is need to show only specific applications, we need to add them into condition
			if(stats.Filters.Apps != null && stats.Filters.Apps.Length > 0)
			{
				filterCond += " AND (";
				for(int i = 0; i < stats.Filters.Apps.Length; i++)
				{
					filterCond += "Path = '" + EscapeSql(stats.Filters.Apps[i]) + "' ";
					if(i+1 < stats.Filters.Apps.Length)
						filterCond += "OR ";
				}
				filterCond += ")";
			}


			if(stats.Filters.Users != null && stats.Filters.Users.Length > 0)
			{
				filterCond += " AND (";
				for(int i = 0; i < stats.Filters.Users.Length; i++)
				{
					filterCond += "user.Name = '" + EscapeSql(stats.Filters.Users[i]) + "' ";
					if(i+1 < stats.Filters.Users.Length)
						filterCond += "OR ";
				}
				filterCond += ")";
			}

			// Pairs use LIKE, so % and _ typed in the IP boxes act as wildcards; a pair with one
			// side empty filters only the other side, and a fully empty pair is skipped by
			// continue. An OR follows a pair only when a later pair has an address.
			if(stats.Filters.IpsCnn != null && stats.Filters.IpsCnn.Exists(p => p.LocalIp.Length > 0 || p.RemoteIp.Length > 0))
			{
				filterCond += " AND (";
				for(int i = 0; i < stats.Filters.IpsCnn.Count; i++)
				{
					if(stats.Filters.IpsCnn[i].LocalIp.Length > 0 && stats.Filters.IpsCnn[i].RemoteIp.Length > 0)
					{
						filterCond += "(LocalIp LIKE '" + EscapeSql(stats.Filters.IpsCnn[i].LocalIp) + "' AND ";
						filterCond += "RemoteIp LIKE '" + EscapeSql(stats.Filters.IpsCnn[i].RemoteIp) + "') ";
					}
					else if(stats.Filters.IpsCnn[i].LocalIp.Length > 0)
					{
						filterCond += "(LocalIp LIKE '" + EscapeSql(stats.Filters.IpsCnn[i].LocalIp) + "') ";
					}
					else if(stats.Filters.IpsCnn[i].RemoteIp.Length > 0)
					{
						filterCond += "(RemoteIp LIKE '" + EscapeSql(stats.Filters.IpsCnn[i].RemoteIp) + "') ";
					}
					else
						continue;

					if(stats.Filters.IpsCnn.FindIndex(i + 1, p => p.LocalIp.Length > 0 || p.RemoteIp.Length > 0) >= 0)
						filterCond += "OR ";
				}
				filterCond += ")";
			}


			// Zone includes keep rows whose RemoteIp lies between each range's Start and End,
			// compared as quoted text.
			if(stats.Filters.IpRanges != null && stats.Filters.IpRanges.Count > 0)
			{
				filterCond += " AND (";
				for(int i = 0; i < stats.Filters.IpRanges.Count; i++)
				{
					filterCond += "(RemoteIp >= '" + EscapeSql(Convert.ToString(stats.Filters.IpRanges[i].Start)) + "' AND ";
					filterCond +=  "RemoteIp <= '" + EscapeSql(Convert.ToString(stats.Filters.IpRanges[i].End)) + "') ";
					if(i+1 < stats.Filters.IpRanges.Count)
						filterCond += "OR ";
				}
				filterCond += ")";
			}

			// Zone excludes keep rows whose RemoteIp lies outside each range.
			if(stats.Filters.IpRangesRem != null && stats.Filters.IpRangesRem.Count > 0)
			{
				filterCond += " AND (";
				for(int i = 0; i < stats.Filters.IpRangesRem.Count; i++)
				{
					filterCond += "(RemoteIp < '" + EscapeSql(Convert.ToString(stats.Filters.IpRangesRem[i].Start)) + "' OR ";
					filterCond +=  "RemoteIp > '" + EscapeSql(Convert.ToString(stats.Filters.IpRangesRem[i].End)) + "') ";
					if(i+1 < stats.Filters.IpRangesRem.Count)
						filterCond += "AND ";
				}
				filterCond += ")";
			}
			
			return filterCond;
		}

		/// <summary>
		/// Reads one slot's reply: an empty TotalIn or TotalOut (a SUM over no rows) counts as 0,
		/// the value is stored at the current Position, and totals, maxima and minima are updated.
		/// </summary>
		private void ParseSelectResult(String result)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(result);

			XmlNode node = doc.SelectSingleNode("//col[@name='TotalIn']");
			if (stats.Data == null) MessageBox.Show("stats.Data == null");

			UInt64 valueIn = stats.Data.dataIn[statsSessProps.Position] = (node.InnerText == "") ? 0 : Convert.ToUInt64(node.InnerText);
			stats.Data.totIn += valueIn;
			// The minimum is changed only by nonzero values that are not also a new maximum.
			if(valueIn > stats.Data.maxIn)
				stats.Data.maxIn = valueIn;
			else if(valueIn > 0 && valueIn < stats.Data.minIn)
				stats.Data.minIn = valueIn;
			
			node = doc.SelectSingleNode("//col[@name='TotalOut']");

			UInt64 valueOut = stats.Data.dataOut[statsSessProps.Position] = (node.InnerText == "") ? 0 :Convert.ToUInt64(node.InnerText);
			stats.Data.totOut += valueOut;
			if(valueOut > stats.Data.maxOut)
				stats.Data.maxOut = valueOut;
			else if(valueOut > 0 && valueOut < stats.Data.minOut)
				stats.Data.minOut = valueOut;
		}

		#region StatsSelect methods
		/// <summary>
		/// Queries one slot: with Position 2 on a day chart the window is BaseTime+7200 up to, but
		/// not including, BaseTime+10800. The reply arrives later via baseCli_OnStatsSelect.
		/// </summary>
		private void GetStatsDataPartial()
		{
			UInt64 from = statsSessProps.Position == 0 ? 0 : statsSessProps.Factors[statsSessProps.Position-1];
			string sql = "SELECT SUM(DataInOH) as TotalIn, SUM(DataOutOH) as TotalOut FROM " + statsSessProps.Tables + " WHERE Start >= " + (statsSessProps.BaseTime + from) + " AND Start < " + (statsSessProps.BaseTime + statsSessProps.Factors[statsSessProps.Position]) + " " + statsSessProps.Conditions + ";";
			_bc.ExecuteStatsSelectAsyn(sql);						
		}
		/// <summary>
		/// Blocking variant: runs numOfValues-1 selects one after another, each between two
		/// consecutive factors, and fills stats.Data as it goes.
		/// </summary>
		private void GetStatsData()
		{
			UInt64 baseTime = DateTimeToUnixTime(stats.Time);
			UInt64 numOfValues = GetNumberOfValues();
			UInt64[] tfactors = GetTimeFactorsInSeconds();
			stats.Data = new StatsData(numOfValues);

			String conditions = FormatFiltersSqlConditions();
			String tables = FormatFiltersSqlTables();

			XmlDocument doc = new XmlDocument();
			for(UInt64 i = 0; i < numOfValues-1; i++)
			{
				String sql = "SELECT SUM(DataInOH) as TotalIn, SUM(DataOutOH) as TotalOut FROM " + tables + " WHERE Start >= " + (baseTime + tfactors[i]) + " AND Start < " + (baseTime + tfactors[i+1]) + " " + conditions + ";";
				string result = _bc.ExecuteStatsSelect(sql);
				doc.LoadXml(result);
				XmlNode node = doc.SelectSingleNode("//col[@name='TotalIn']");
				UInt64 valueIn = stats.Data.dataIn[i] = (node.InnerText == "") ? 0 : Convert.ToUInt64(node.InnerText);
				stats.Data.totIn += valueIn;
				if(valueIn > stats.Data.maxIn)
					stats.Data.maxIn = valueIn;
				else if(valueIn > 0 && valueIn < stats.Data.minIn)
					stats.Data.minIn = valueIn;
				
				node = doc.SelectSingleNode("//col[@name='TotalOut']");
				UInt64 valueOut = stats.Data.dataOut[i] = (node.InnerText == "") ? 0 :Convert.ToUInt64(node.InnerText);
				stats.Data.totOut += valueOut;
				if(valueOut > stats.Data.maxOut)
					stats.Data.maxOut = valueOut;
				else if(valueOut > 0 && valueOut < stats.Data.minOut)
					stats.Data.minOut = valueOut;
			}
		}
		#endregion

		private void GetAndDisplayStats_START()
		{
			if(recvDataInProgress)
				return;

			// Set before the tree selection below, so the AfterSelect it raises is ignored instead
			// of starting a second fetch.
			recvDataInProgress = true;
			// Navigation and the chart are disabled until GetAndDisplayStats_END, because their
			// handlers replace stats while replies are still being written into it.
			buttonSave.Enabled = buttonUp.Enabled = buttonPrevPeriod.Enabled = buttonNextPeriod.Enabled = chartStats.Enabled = treeViewStatsTime.Enabled = false;

			SelectTreeViewNodeForCurrentDate();
			tabControl.SelectedIndex = 1;

			// Everything the slot queries need is computed once here, so filter edits made during
			// the fetch do not affect it.
			statsSessProps = new StatsSessionProperties();
			statsSessProps.BaseTime = DateTimeToUnixTime(stats.Time);
			statsSessProps.NumOfValues = GetNumberOfValues();
			statsSessProps.Factors = GetTimeFactorsInSeconds();
			statsSessProps.Conditions = FormatFiltersSqlConditions();
			statsSessProps.Tables = FormatFiltersSqlTables();
			statsSessProps.Position = 0;

			// Fresh data arrays sized to the slot count; each reply fills the slot at Position.
			stats.Data = new StatsData(statsSessProps.NumOfValues);

			GetStatsDataPartial();
		}

		private void GetAndDisplayStats_UPDATE(String xml)
		{
			// Position is advanced only after parsing, because ParseSelectResult writes at the
			// current Position.
			ParseSelectResult(xml);
			statsSessProps.Position++;
			// The chart is redrawn after every slot, so it fills in progressively.
			PutStatsToChart();
			
			if(statsSessProps.Position < statsSessProps.NumOfValues)
			{
				GetStatsDataPartial();
			}
			else
				GetAndDisplayStats_END();
		}

		private void GetAndDisplayStats_END()
		{
			DisplayChart();

			recvDataInProgress = false;
		}

		/// <summary>
		/// Order matters: filters must be in stats.Filters before START turns them into SQL.
		/// </summary>
		private void GetAndDisplayStats()
		{
			GetFilters();
			
			GetAndDisplayStats_START();
		}

		/// <summary>
		/// Fills the localized template with the period's start, and its end where there is one:
		/// hour plus one hour, week plus six days, or Time2 for an interval. Replace is used, so a
		/// template missing {1} just drops that value.
		/// </summary>
		private String FormatStatsTitle()
		{
			String fmt1 = GetLangString("LBL_STATS_STATSFOR", "Stats for [{0}]");
			String fmt2 = GetLangString("LBL_STATS_STATSFROMTO", "Stats from [{0}] to [{1}]");
				

			switch(stats.Type)
			{
				case StatsType.Hour: 
					return fmt2.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern)).Replace("{1}",stats.Time.AddHours(1).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern));
				case StatsType.Day:
					return fmt1.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern));
				case StatsType.Week: 
				return fmt2.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)).Replace("{1}",stats.Time.AddDays(6).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
				case StatsType.Month:
					return fmt1.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern));
				case StatsType.Year: 
					return fmt1.Replace("{0}", stats.Time.Year.ToString());
				case StatsType.DayInterval:
					return fmt2.Replace("{0}", stats.Time.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern)).Replace("{1}",stats.Time2.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
				}
			return null;
		}

		private String FormatChartAxisXTitle()
		{
			String fmt1 = GetLangString("LBL_STATS_AXISX", "Time [{0}]");

			switch(stats.Type)
			{
				case StatsType.Hour:  return fmt1.Replace("{0}", GetLangString("UN_STATS_MINUTES", "Minutes"));
				case StatsType.Day:   return fmt1.Replace("{0}", GetLangString("UN_STATS_HOURS", "Hours"));
				case StatsType.Week: 
				case StatsType.Month: 
				case StatsType.DayInterval: return fmt1.Replace("{0}", GetLangString("UN_STATS_DAYS", "Days"));
				case StatsType.Year:  return fmt1.Replace("{0}", GetLangString("UN_STATS_MONTHS", "Months"));
			}
			return null;
		}

		/// <summary>
		/// Maps the divider from GetAxisYDivider to a byte unit name; any other divider prints
		/// "Unknown units".
		/// </summary>
		private String FormatChartAxisYTitle()
		{
			String fmt1 = GetLangString("LBL_STATS_AXISY", "Transferred data [{0}]");

			UInt64 divider = (UInt64) GetAxisYDivider();
			switch(divider)
			{
				case 1: return fmt1.Replace("{0}", GetLangString("UN_STATS_BYTES", "Bytes"));
				case 1024: return fmt1.Replace("{0}", GetLangString("UN_STATS_KILOBYTES", "KiloBytes"));
				case 1048576: return fmt1.Replace("{0}", GetLangString("UN_STATS_MEGABYTES", "MegaBytes"));
				case 1073741824: return fmt1.Replace("{0}", GetLangString("UN_STATS_GIGABYTES", "GigaBytes"));
				case 1099511627776: return fmt1.Replace("{0}", GetLangString("UN_STATS_TERABYTES", "TeraBytes"));
			}
			return fmt1.Replace("{0}", "Unknown units");
		}

		/// <summary>
		/// Short unit suffix used in the legend totals, from the same divider as the axis title.
		/// </summary>
		private String FormatChartAxisYUnits()
		{
			UInt64 divider = (UInt64) GetAxisYDivider();
			switch(divider)
			{
				case 1: return "B";
				case 1024: return "KB";
				case 1048576: return "MB";
				case 1073741824: return "GB";
				case 1099511627776: return "TB";
			}
			return "??";
		}

		/// <summary>
		/// Title of the secondary bits axis, which uses the same divider as the byte axis.
		/// </summary>
		private String FormatChartAxisY2Title()
		{
			String fmt1 = GetLangString("LBL_STATS_AXISY", "Transferred data [{0}]");

			UInt64 divider = (UInt64) GetAxisYDivider();
			switch(divider)
			{
				case 1: return fmt1.Replace("{0}", GetLangString("UN_STATS_BITS", "Bits"));
				case 1024: return fmt1.Replace("{0}", GetLangString("UN_STATS_KILOBITS", "KiloBits"));
				case 1048576: return fmt1.Replace("{0}", GetLangString("UN_STATS_MEGABITS", "MegaBits"));
				case 1073741824: return fmt1.Replace("{0}", GetLangString("UN_STATS_GIGABITS", "GigaBits"));
				case 1099511627776: return fmt1.Replace("{0}", GetLangString("UN_STATS_TERABITS", "TeraBits"));
			}
			return fmt1.Replace("{0}", "Unknown units");
		}

		/// <summary>
		/// Rebuilds the chart area, title and both series from scratch. Legend entries are custom
		/// items carrying totals, because the series themselves are hidden from the legend.
		/// </summary>
		private void ResetChart()
		{
			if(stats == null)
				return;

			double axisYDivider = GetAxisYDivider();
			int axisXMultiplier = GetAxisXMultiplier();

			chartStats.ChartAreas.Clear();
			chartStats.ChartAreas.Add(new ChartArea());

			chartStats.Titles.Clear();
			chartStats.Titles.Add(FormatStatsTitle());

			chartStats.Series.Clear();
			chartStats.Series.Add("DL");
			chartStats.Series.Add("UL");
			chartStats.Series["DL"].IsVisibleInLegend = chartStats.Series["UL"].IsVisibleInLegend = false;

			chartStats.Legends[0].CustomItems.Clear();
			chartStats.Legends[0].CustomItems.Add(new LegendItem());
			chartStats.Legends[0].CustomItems.Add(new LegendItem());

			// Totals use the shared divider and F format: 3,000,000 bytes with divider 1048576
			// shows as 2.86 MB.
			chartStats.Legends[0].CustomItems[0].Name = GetLangString("LBL_STATS_DOWNLOAD", "Download") + " (" + GetLangString("LBL_STATS_TOTAL", "Total") + " " + ((double)stats.Data.totIn / axisYDivider).ToString("F") + " " + FormatChartAxisYUnits() + ")";
			chartStats.Legends[0].CustomItems[1].Name = GetLangString("LBL_STATS_UPLOAD", "Upload") + " (" + GetLangString("LBL_STATS_TOTAL", "Total") + " " + ((double)stats.Data.totOut / axisYDivider).ToString("F") + " " + FormatChartAxisYUnits() + ")";

		}

		/// <summary>
		/// Series are recreated each time, so points are added for every slot, including those
		/// whose reply has not arrived yet.
		/// </summary>
		private void PutStatsToChart()
		{
			if(stats == null)
				return;
			
			double axisYDivider = GetAxisYDivider();

			// ResetChart must run before SetChartStyles, which indexes ChartAreas[0], Series[0..1]
			// and the two custom legend items it creates.
			ResetChart();

			SetChartStyles();
			for(int i = 0; i < stats.Data.dataIn.Length; i++)
			{
				double valueIn  = ((double)stats.Data.dataIn[i]) / axisYDivider;
				double valueOut = ((double)stats.Data.dataOut[i]) / axisYDivider;
				DateTime time = GetAxisXColumnTime(i);

				chartStats.Series["DL"].Points.AddXY(time, valueIn);
				chartStats.Series["UL"].Points.AddXY(time, valueOut);
			}
		}

		/// <summary>
		/// Copies the filter list boxes into a new StatsFilters; zones are folded into include
		/// ranges (IpRanges) and exclude ranges (IpRangesRem).
		/// </summary>
		private void GetFilters()
		{
			if(stats == null)
				return;

			stats.Filters = new StatsFilters();
			
			// Filters: Users
			string[] users = new string[listBoxUsers.Items.Count];
			for(int i = 0; i < listBoxUsers.Items.Count; i++)
			{
				users[i] = listBoxUsers.Items[i].ToString();
			}
			stats.Filters.Users = users;

			// Filters: Apps
			string[] apps = new string[listBoxApps.Items.Count];
			for(int i = 0; i < listBoxApps.Items.Count; i++)
			{
				// App items are always strings, because both buttonAddApp_Click and SetNode add
				// paths as text.
				apps[i] = (string)listBoxApps.Items[i];
			}
			stats.Filters.Apps = apps;
			
			// Filters: Ips
			stats.Filters.IpsCnn     = new List<StatsIpPair>();
			stats.Filters.IpRanges   = new List<StatsIpPair>();
			stats.Filters.IpRangesRem= new List<StatsIpPair>();
			
			for(int i = 0; i < listBoxIps.Items.Count; i++)
			{
				stats.Filters.IpsCnn.Add((StatsIpPair) listBoxIps.Items[i]);
			}


			if(listBoxZones.Items.Count > 0)
			{
				for(int i = 0; i < listBoxZones.Items.Count; i++)
				{
					StatsZone zone = (StatsZone)listBoxZones.Items[i];
					// The internet zone means every range of all other known zones is excluded; a
					// range that another selected zone already included is removed from the
					// includes instead, so the two cancel.
					if(zone.Id == "internet")
					{
						// For internet it is ipRanges for all zones except internet
						for(int j = 0; j < comboBoxZones.Items.Count; j++)
						{
							StatsZone z = (StatsZone)comboBoxZones.Items[j];
							if(z.Id != "internet")
							{
								for(int k = 0; k < z.IpRanges.Count; k++)
								{
									if(!stats.Filters.IpRanges.Remove(z.IpRanges[k]))
										stats.Filters.IpRangesRem.Add(z.IpRanges[k]);
								}
							}
						}						
					}
					else
					{
						// A normal zone includes its ranges, unless the internet zone already
						// excluded them, in which case the exclusion is removed; the result is the
						// same whichever order the zones were added in.
						for(int k = 0; k < zone.IpRanges.Count; k++)
						{
							if(!stats.Filters.IpRangesRem.Remove(zone.IpRanges[k]))
								stats.Filters.IpRanges.Add(zone.IpRanges[k]);
						}
					}
				}
			}
		}

		private void buttonViewStats_Click(object sender, System.EventArgs e)
		{
			DateTime today = DateTime.Today;
			stats = new Stats(StatsType.Day, today);
			GetAndDisplayStats();
			
		}

		/// <summary>
		/// Walks year, then 12 months, then days, then 24 hours, stopping at the first node whose
		/// time matches down to that level and whose type equals stats.Type; it relies on the tree
		/// having that exact shape.
		/// </summary>
		private void SelectTreeViewNodeForCurrentDate()
		{
			for(int i = 0; i < treeViewStatsTime.Nodes.Count; i++)
			{
				NLStatsTimeTreeViewNode nod = (NLStatsTimeTreeViewNode)treeViewStatsTime.Nodes[i];
				if(stats.Time.Year == nod.Time.Year)
				{
					if(stats.Type == nod.Type)
					{
						treeViewStatsTime.SelectedNode = treeViewStatsTime.Nodes[i];
						return;
					}

					for(int j = 0; j < 12; j++)
					{
						nod = (NLStatsTimeTreeViewNode)treeViewStatsTime.Nodes[i].Nodes[j];
						if(stats.Time.Month == nod.Time.Month)
						{
							if(stats.Type == nod.Type)
							{
								treeViewStatsTime.SelectedNode = treeViewStatsTime.Nodes[i].Nodes[j];
								return;
							}
							
							for(int k = 0; k < DateTime.DaysInMonth(stats.Time.Year, stats.Time.Month); k++)
							{
								nod = (NLStatsTimeTreeViewNode)treeViewStatsTime.Nodes[i].Nodes[j].Nodes[k];
								if(stats.Time.Day == nod.Time.Day)
								{

									if(stats.Type == nod.Type)
									{
										treeViewStatsTime.SelectedNode = treeViewStatsTime.Nodes[i].Nodes[j].Nodes[k];
										return;
									}

									for(int l = 0; l < 24; l++)
									{
										nod = (NLStatsTimeTreeViewNode)treeViewStatsTime.Nodes[i].Nodes[j].Nodes[k].Nodes[l];
										if(stats.Time.Hour == nod.Time.Hour && stats.Type == nod.Type)
										{
											treeViewStatsTime.SelectedNode = treeViewStatsTime.Nodes[i].Nodes[j].Nodes[k].Nodes[l];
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
		/// Clicking a column drills one level down into the clicked slot; clicking a legend item
		/// toggles that series on or off.
		/// </summary>
		private void chartStats_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			if(stats == null)
				return;
			// Detect time of view clicked (day/week/month/year) and select it in the tree
			HitTestResult result = chartStats.HitTest(e.X, e.Y);
			if(result.ChartElementType == ChartElementType.DataPoint)
			{
				switch(stats.Type)
				{
					// On a day chart point 14 becomes the hour starting at 14:00.
					case StatsType.Day: 
						stats.Time = stats.Time.AddHours(result.PointIndex);
						stats.Type = StatsType.Hour;
						break;
					case StatsType.Week: 
					case StatsType.Month: 
					case StatsType.DayInterval: 
						stats.Time = stats.Time.AddDays(result.PointIndex);
						stats.Type = StatsType.Day;
						break;
					case StatsType.Year: 
						stats.Time = stats.Time.AddMonths(result.PointIndex);
						stats.Type = StatsType.Month;
						break;
					// Decade and hour charts have no finer level, so nothing is fetched.
					case StatsType.Decade: 
						return;
					default:
						return;
				}
				GetAndDisplayStats();
			} 
			else if(result.Object != null && result.Object is LegendItem)
			{
				LegendItem item = (LegendItem) result.Object;
				// The Tag is set to the matching series by SetChartStyles.
				Series series = (Series) item.Tag;
				if(series != null)
				{
					if(series.Enabled)
						series.Enabled = false;
					else
						series.Enabled = true;
					SetChartStyles();
				}
			}
		}

		/// <summary>
		/// Clears the highlight from every point in both series, then hatches and thickens the
		/// point at the hovered index in both, so download and upload are marked together.
		/// </summary>
		private void chartStats_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(stats == null)
				return;

			// Highlight elements of chart when mouse moved over them
			if(stats.Type != StatsType.Decade)
			foreach(DataPoint p in chartStats.Series[0].Points)
			{
				p.BackSecondaryColor = Color.Black;
				p.BackHatchStyle = ChartHatchStyle.None;
				p.BorderWidth = 1;
			}
			if(stats.Type != StatsType.Decade)
			foreach(DataPoint p in chartStats.Series[1].Points)
			{
				p.BackSecondaryColor = Color.Black;
				p.BackHatchStyle = ChartHatchStyle.None;
				p.BorderWidth = 1;
			}
		
			HitTestResult result = chartStats.HitTest(e.X, e.Y);
			if(result.ChartElementType == ChartElementType.DataPoint && this.stats.Type != StatsType.Decade)
			{
				DataPoint pDL = chartStats.Series[0].Points[result.PointIndex];
				DataPoint pUL = chartStats.Series[1].Points[result.PointIndex];

				pDL.BackSecondaryColor = pUL.BackSecondaryColor = Color.White;
				pDL.BackHatchStyle = pUL.BackHatchStyle = ChartHatchStyle.Percent25;
				pDL.BorderWidth = pUL.BorderWidth = 2;
			}

			// The hand cursor appears over anything clickable: data points and legend items.
			if((result.ChartElementType == ChartElementType.DataPoint && this.stats.Type != StatsType.Decade) ||
				result.ChartElementType == ChartElementType.LegendItem)
				this.Cursor = Cursors.Hand;
			else
				this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Moves stats.Time one period in the direction of factor (+1 or -1) and refetches. Types
		/// without a case, such as a day interval, keep their time but are fetched again.
		/// </summary>
		private void setNextStatsPeriod(int factor)
		{
			if(stats == null)
				return;

			switch(stats.Type)
			{
				case StatsType.Hour:
					int onTime = stats.Time.Hour;
					// AddHours moves across midnight by itself: 23:00 plus one hour is 00:00 of
					// the next day.
					stats.Time = stats.Time.AddHours(1 * factor);

					if(factor > 0 && onTime < stats.Time.Hour)
						stats.Time.AddDays(1);
					else if(factor < 0 && onTime > stats.Time.Hour)
						stats.Time.AddDays(-1);
					break;
				case StatsType.Day:
					stats.Time = stats.Time.AddDays(1 * factor);
					break;
				case StatsType.Week:
					stats.Time = stats.Time.AddDays(7 * factor);
					break;
				case StatsType.Month:
					stats.Time = stats.Time.AddMonths(1 * factor);
					break;
				case StatsType.Year:
					stats.Time = stats.Time.AddYears(1 * factor);
					break;
			}
			GetAndDisplayStats();
		}

		private void buttonNextPeriod_Click(object sender, System.EventArgs e)
		{
			setNextStatsPeriod(1);
		}

		private void buttonPrevPeriod_Click(object sender, System.EventArgs e)
		{
			setNextStatsPeriod(-1);
		}

		/// <summary>
		/// Goes one level up and aligns the time to the start of the wider period; year and other
		/// types have no parent, so nothing is fetched.
		/// </summary>
		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			if(stats == null)
				return;

			switch(stats.Type)
			{
				case StatsType.Hour:
					stats.Type = StatsType.Day;
					// Subtracting the hour gives midnight of the same day.
					stats.Time = stats.Time.AddHours(-1 *stats.Time.Hour);
					break;
				case StatsType.Day:
					stats.Type = StatsType.Week;
					// DayOfWeek counts from Sunday as 0, so a Wednesday (3) moves back three days
					// to Sunday.
					stats.Time = stats.Time.AddDays(-1 * (int)stats.Time.DayOfWeek);
					break;
				case StatsType.Week:
					stats.Type = StatsType.Month;
					// Moves back to the 1st of the month.
					stats.Time = stats.Time.AddDays(-1 * (stats.Time.Day-1));
					break;
				case StatsType.Month:
					stats.Type = StatsType.Year;
					// First back to the 1st, then back Month-1 months to January: 20 May becomes 1
					// May, then 1 January.
					stats.Time = stats.Time.AddDays(-1 * (stats.Time.Day-1));
					stats.Time = stats.Time.AddMonths(-1 * (stats.Time.Month-1));
					break;
				default:
					return;
			}
			GetAndDisplayStats();
		}

		/// <summary>
		/// Each option handler stores its flag and re-applies the styles to the existing chart
		/// without fetching again.
		/// </summary>
		private void checkBoxStacked_CheckedChanged(object sender, System.EventArgs e)
		{
			chartStacked = checkBoxStacked.Checked;
			SetChartStyles();
		}

		private void checkBoxScaleBreak_CheckedChanged(object sender, System.EventArgs e)
		{
			chartScaleBreak = checkBoxScaleBreak.Checked;
			SetChartStyles();
		}

		private void checkBoxShowBits_CheckedChanged(object sender, System.EventArgs e)
		{
			chartShowbits = checkBoxShowBits.Checked;
			SetChartStyles();
		}

		private void checkBox3D_CheckedChanged(object sender, System.EventArgs e)
		{
			chart3D = checkBox3D.Checked;
			SetChartStyles();
		}

		/// <summary>
		/// Axis step count paired with GetDateTimeIntervalType: 10 minutes for hour charts, one
		/// unit otherwise.
		/// </summary>
		private double GetDateTimeInterval()
		{
			switch(stats.Type)
			{
				case StatsType.Hour:
					return 10;
				case StatsType.Day:
				case StatsType.Week:
				case StatsType.Month:
				case StatsType.Year:
				case StatsType.DayInterval:
					return 1;
			}
			return 1;
		}

		private DateTimeIntervalType GetDateTimeIntervalType()
		{
			switch(stats.Type)
			{
				case StatsType.Hour:
					return DateTimeIntervalType.Minutes;
				case StatsType.Day:
					return DateTimeIntervalType.Hours;
				case StatsType.Week:
					return DateTimeIntervalType.Days;
				case StatsType.Month:
					return DateTimeIntervalType.Days;
				case StatsType.Year:
					return DateTimeIntervalType.Months;
				case StatsType.DayInterval:
					return DateTimeIntervalType.Days;
			}
			return DateTimeIntervalType.Auto;
		}

		/// <summary>
		/// Standard .NET date formats for X labels: t short time, dddd full day name, dd two-digit
		/// day, MMMM month name, d short date.
		/// </summary>
		private String GetLabelType()
		{
			switch(stats.Type)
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
				case StatsType.DayInterval:
					return "d";
			}
			return "d";
		}

		private void SetChartStyles()
		{
			// A disabled series does not count towards the axis maximum, so hiding the larger
			// series rescales the axis to the other one.
			UInt64 maxDL = chartStats.Series["DL"].Enabled ? (UInt64)stats.Data.maxIn : 0;
			UInt64 maxUL = chartStats.Series["UL"].Enabled ? (UInt64)stats.Data.maxOut : 0;
			UInt64 maxHyperValue = maxDL > maxUL ? maxDL : maxUL;
			chartStats.ChartAreas[0].Area3DStyle.Enable3D = chart3D;
			chartStats.ChartAreas[0].Area3DStyle.IsClustered = false;
			chartStats.Legends[0].Docking = Docking.Bottom;
			chartStats.Legends[0].LegendStyle = LegendStyle.Row;

			chartStats.Series[0].Color = Color.RoyalBlue;
			chartStats.Series[1].Color = Color.OrangeRed;
			chartStats.Legends[0].CustomItems[0].Tag = chartStats.Series[0];
			chartStats.Legends[0].CustomItems[1].Tag = chartStats.Series[1];

			chartStats.Legends[0].CustomItems[0].BorderWidth = chartStats.Legends[0].CustomItems[1].BorderWidth = 0;
			if(chartStats.Series[0].Enabled)
			{
				chartStats.Legends[0].CustomItems[0].Color = chartStats.Series[0].Color;
				chartStats.Legends[0].CustomItems[0].BackHatchStyle = ChartHatchStyle.None;
			}
			else
			{
				chartStats.Legends[0].CustomItems[0].Color = Color.DarkGray;
				chartStats.Legends[0].CustomItems[0].BackHatchStyle = ChartHatchStyle.Percent25;
			}

			if(chartStats.Series[1].Enabled)
			{
				chartStats.Legends[0].CustomItems[1].Color = chartStats.Series[1].Color;
				chartStats.Legends[0].CustomItems[1].BackHatchStyle = ChartHatchStyle.None;
			}
			else
			{
				chartStats.Legends[0].CustomItems[1].Color = Color.DarkGray;
				chartStats.Legends[0].CustomItems[1].BackHatchStyle = ChartHatchStyle.Percent25;
			}


			chartStats.ChartAreas[0].AxisY.Maximum = maxHyperValue / GetAxisYDivider();
			chartStats.ChartAreas[0].AxisY2.Enabled = chartShowbits ? AxisEnabled.True : AxisEnabled.False;
			if(chartShowbits)
			{
				chartStats.ChartAreas[0].AxisY2.ScaleBreakStyle.Enabled = true;
				// The bits axis reuses the byte divider with the maximum multiplied by 8 bits per
				// byte.
				chartStats.ChartAreas[0].AxisY2.Maximum = (maxHyperValue * 8)/GetAxisYDivider();
				chartStats.ChartAreas[0].AxisY2.Title = FormatChartAxisY2Title();
			}
			
			// The assignment both stores the flag and tests it; break styling is applied only
			// while it is on.
			if(chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = chartScaleBreak)
			{
				chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Ragged;
				chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.LineWidth = 1;
				chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Spacing = 1;
			}

			chartStats.ChartAreas[0].CursorX.IsUserEnabled = true;
			chartStats.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
			chartStats.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
			chartStats.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
			chartStats.ChartAreas[0].AxisX.IsLabelAutoFit = true;
			chartStats.ChartAreas[0].AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.LabelsAngleStep30;
			chartStats.ChartAreas[0].AxisX.LabelStyle.Format = GetLabelType();
			chartStats.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
			chartStats.ChartAreas[0].AxisX.Interval = GetDateTimeInterval();
			chartStats.ChartAreas[0].AxisX.IntervalType = GetDateTimeIntervalType();

			chartStats.Series[0].ChartType = chartStats.Series[1].ChartType = chartStacked ? SeriesChartType.StackedColumn : SeriesChartType.Column;

			chartStats.Titles[0].Font = new Font("Arial", 10, FontStyle.Bold);

			
			chartStats.ChartAreas[0].AxisY.TitleFont = chartStats.ChartAreas[0].AxisY2.TitleFont = chartStats.ChartAreas[0].AxisX.TitleFont =
				new Font("Arial", 9, FontStyle.Regular);
			chartStats.ChartAreas[0].AxisY.ScaleBreakStyle.Enabled = chartScaleBreak;
			chartStats.ChartAreas[0].AxisY.IsLabelAutoFit = true;
			chartStats.ChartAreas[0].AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont;
			chartStats.ChartAreas[0].AxisY.LabelAutoFitMinFontSize = 8;
			chartStats.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
			chartStats.ChartAreas[0].AxisY.Title = FormatChartAxisYTitle();
			chartStats.ChartAreas[0].AxisY.Maximum = (double) (maxHyperValue / GetAxisYDivider());

			chartStats.ChartAreas[0].AxisX.IsMarginVisible = true;

			// 3D style
			chartStats.Series[0]["DrawingStyle"] =
				chartStats.Series[1]["DrawingStyle"] = "Cylinder";

			chartStats.ChartAreas[0].AxisX.Title = FormatChartAxisXTitle();
			chartStats.ChartAreas[0].IsSameFontSizeForAllAxes = true;
		}


		/// <summary>
		/// Assigns localized captions; each call falls back to the given English text when no
		/// client is attached.
		/// </summary>
		private void SetAllLangStrings()
		{
			Filters.Text = GetLangString("LBL_STATS_FILTERS", "Filters");
			Chart.Text = GetLangString("LBL_STATS_CHART", "Chart");
			groupBoxUsers.Text = GetLangString("LBL_STATS_USERS", "Users");
			buttonAddUser.Text = GetLangString("BTN_STATS_ADD", "Add");
			buttonRemoveUsers.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
			buttonRemoveGroups.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
			buttonAddGroups.Text = GetLangString("BTN_STATS_ADD", "Add");
			buttonViewStats.Text = GetLangString("BTN_STATS_VIEWSTATS", "View Stats");
			buttonNextPeriod.Text = GetLangString("BTN_STATS_NEXT", "Next");
			buttonPrevPeriod.Text = GetLangString("BTN_STATS_PREV", "Prev");
            checkBoxStacked.Text = GetLangString("CHK_STATS_STACKED", "Stacked");
			checkBoxShowBits.Text = GetLangString("CHK_STATS_SHOWBITS", "Show bits");
			checkBoxScaleBreak.Text = GetLangString("CHK_STATS_SCALEBREAK", "Scale break");
			checkBox3D.Text = GetLangString("CHK_STATS_3DVIEW", "3D view");
			buttonUp.Text = GetLangString("BTN_STATS_UP", "Up");
			buttonSave.Text = GetLangString("BTN_STATS_SAVE", "Save");
			groupBoxApps.Text = GetLangString("LBL_STATS_APPS", "Applications");
			buttonRemoveApps.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
			buttonAddApp.Text = GetLangString("BTN_STATS_ADD", "Add");
			groupBoxIps.Text = GetLangString("LBL_STATS_IPS", "Ips");
			buttonRemoveIp.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
			buttonAddIps.Text = GetLangString("BTN_STATS_ADD", "Add");
			labelRemoteIp.Text = GetLangString("LBL_STATS_REMOTEIP", "Remote Ip");
			labelLocal.Text = GetLangString("LBL_STATS_LOCALIP", "Local Ip");
			groupBoxZones.Text = GetLangString("LBL_STATS_ZONES", "Zones");
			buttonRemoveZones.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
			buttonAddZones.Text = GetLangString("BTN_STATS_ADD", "Add");
			buttonClearAllFilters.Text = GetLangString("BTN_STATS_CLEARFILTERS", "Clear all");
		}
		#endregion

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();
			
			
			// FilterIndex is 1-based, so 2 preselects JPEG.
			fd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
			fd.FilterIndex = 2;
			fd.RestoreDirectory = true;
			if(fd.ShowDialog() == DialogResult.OK)
			{
				ChartImageFormat type = ChartImageFormat.Bmp;
				// The format follows the chosen file name's ending; any ending not listed, svg
				// included, keeps Bmp.
				if(fd.FileName.EndsWith("bmp"))
					type = ChartImageFormat.Bmp;
				else if(fd.FileName.EndsWith("jpg"))
					type = ChartImageFormat.Jpeg;
				else if(fd.FileName.EndsWith("emf"))
					type = ChartImageFormat.Emf;
				else if(fd.FileName.EndsWith("gif"))
					type = ChartImageFormat.Gif;
				else if(fd.FileName.EndsWith("png"))
					type = ChartImageFormat.Png;
				else if(fd.FileName.EndsWith("tif"))
					type = ChartImageFormat.Tiff;
					
				chartStats.SaveImage(fd.FileName, type);
			}
		}

		private void buttonAddZones_Click(object sender, System.EventArgs e)
		{
			if(comboBoxZones.SelectedItem != null)
			{
				StatsZone addZone = (StatsZone)comboBoxZones.SelectedItem;
				bool found = false;
				// Zones count as duplicates when their Id matches, not by object identity.
				for(int i = 0; i < listBoxZones.Items.Count; i++)
				{
					StatsZone item = (StatsZone)listBoxZones.Items[i];
					if(addZone.Id == item.Id)
						found = true;
				}
				if(!found)
					listBoxZones.Items.Add(addZone);
			}
		}

		private void buttonRemoveZones_Click(object sender, System.EventArgs e)
		{
			while(listBoxZones.SelectedItems.Count > 0)
			{
				listBoxZones.Items.Remove(listBoxZones.SelectedItems[0]);
			}
		}

		private void buttonClearAllFilters_Click(object sender, System.EventArgs e)
		{
			// Only the chosen filters are cleared; the candidate lists stay filled.
			ClearFilterData();
		}
	}
}
