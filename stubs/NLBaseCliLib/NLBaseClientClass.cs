/*
 * Stand-in for the host's base-client service (the NLBaseClientClass coclass), built in its place
 * where there is no COM. It does the service's statistics work on a SQLite stats file: the file named
 * by NL_STATS_FILE (default stats.db beside this assembly), given the schema of stats-schema.sql when
 * it is empty, and the settings file named by NL_SETTINGS_FILE (default the sample settings.xml beside
 * this assembly). Members that the statistics window does not use throw NotSupportedException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace NLBaseCliLib
{
	public class NLBaseClientClass : NLBaseClient
	{
		private SqliteConnection db;
		private _NLBaseClientStateEnum state = _NLBaseClientStateEnum.StateDisconnected;

		static NLBaseClientClass()
		{
			SqliteFunction.RegisterFunction(typeof(IpAddressCollation));
		}

		private static string Beside(string name)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(NLBaseClientClass).Assembly.Location), name);
		}

		private static string FileSetting(string variable, string defaultName)
		{
			string path = Environment.GetEnvironmentVariable(variable);
			return string.IsNullOrEmpty(path) ? Beside(defaultName) : path;
		}

		public _NLBaseClientStateEnum State
		{
			get { return state; }
		}

		public bool ConnectedLocally
		{
			get { return true; }
		}

		public void Connect()
		{
			db = new SqliteConnection("Data Source=" + FileSetting("NL_STATS_FILE", "stats.db"));
			db.Open();
			using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", db))
			{
				if (Convert.ToInt64(cmd.ExecuteScalar()) == 0)
				{
					cmd.CommandText = File.ReadAllText(Beside("stats-schema.sql"));
					cmd.ExecuteNonQuery();
				}
			}
			SetState(_NLBaseClientStateEnum.StateConnected);
		}

		public void Disconnect()
		{
			db.Dispose();
			db = null;
			SetState(_NLBaseClientStateEnum.StateDisconnected);
		}

		private void SetState(_NLBaseClientStateEnum newState)
		{
			state = newState;
			if (OnStateChange != null)
				OnStateChange(this);
		}

		public void WaitConnected(uint timeoutms)
		{
		}

		public void RefreshStats()
		{
		}

		/// <summary>
		/// Answers the rows of the select as &lt;rows&gt;&lt;row&gt;&lt;col name="..."&gt;value&lt;/col&gt;...
		/// </summary>
		public string ExecuteStatsSelect(string query)
		{
			StringBuilder xml = new StringBuilder("<rows>");
			using (SqliteCommand cmd = new SqliteCommand(query, db))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					xml.Append("<row>");
					for (int i = 0; i < reader.FieldCount; i++)
					{
						xml.Append("<col name=\"" + SecurityElement.Escape(reader.GetName(i)) + "\">");
						xml.Append(SecurityElement.Escape(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture)));
						xml.Append("</col>");
					}
					xml.Append("</row>");
				}
			}
			return xml.Append("</rows>").ToString();
		}

		/// <summary>
		/// Runs the select and raises OnStatsSelect afterwards on the caller's thread, as the
		/// service's answer arrives through the caller's message loop.
		/// </summary>
		public void ExecuteStatsSelectAsyn(string query)
		{
			string xml = ExecuteStatsSelect(query);
			SynchronizationContext.Current.Post(delegate
			{
				if (OnStatsSelect != null)
					OnStatsSelect(this, xml);
			}, null);
		}

		/// <summary>
		/// This machine's users from /etc/passwd as &lt;users&gt;&lt;user&gt;&lt;name/&gt;&lt;sid/&gt;, the uid standing for the sid.
		/// </summary>
		public string LocalUsersAndGroups
		{
			get
			{
				StringBuilder xml = new StringBuilder("<users>");
				foreach (string line in File.ReadAllLines("/etc/passwd"))
				{
					string[] fields = line.Split(':');
					if (fields.Length > 2)
						xml.Append("<user><name>" + SecurityElement.Escape(fields[0]) + "</name><sid>" + SecurityElement.Escape(fields[2]) + "</sid></user>");
				}
				return xml.Append("</users>").ToString();
			}
		}

		public object SettingsXmlDocument
		{
			get
			{
				MSXML2.DOMDocument doc = new MSXML2.DOMDocument();
				doc.load(FileSetting("NL_SETTINGS_FILE", "settings.xml"));
				return doc;
			}
		}

		/// <summary>
		/// Orders dotted IPv4 addresses by their numeric value, so range conditions on the address
		/// columns hold for every address (as text, "10.5.0.1" would sort after "10.255.255.255").
		/// </summary>
		[SqliteFunction(Name = "IPADDR", FuncType = FunctionType.Collation)]
		private class IpAddressCollation : SqliteFunction
		{
			public override int Compare(string param1, string param2)
			{
				return ToNumber(param1).CompareTo(ToNumber(param2));
			}

			private static long ToNumber(string ip)
			{
				long value = 0;
				foreach (string part in ip.Split('.'))
				{
					int b;
					value = value * 256 + (int.TryParse(part, out b) ? b : 0);
				}
				return value;
			}
		}

		public event _INLBaseClientEvents_OnTopNodeAddedEventHandler OnTopNodeAdded;
		public event _INLBaseClientEvents_OnAppNodeAddedEventHandler OnAppNodeAdded;
		public event _INLBaseClientEvents_OnInstNodeAddedEventHandler OnInstNodeAdded;
		public event _INLBaseClientEvents_OnCnnNodeAddedEventHandler OnCnnNodeAdded;
		public event _INLBaseClientEvents_OnFltNodeAddedEventHandler OnFltNodeAdded;
		public event _INLBaseClientEvents_OnNodeUpdatedEventHandler OnNodeUpdated;
		public event _INLBaseClientEvents_OnNodeRemovedEventHandler OnNodeRemoved;
		public event _INLBaseClientEvents_OnStateChangeEventHandler OnStateChange;
		public event _INLBaseClientEvents_OnFiltersChangeEventHandler OnFiltersChange;
		public event _INLBaseClientEvents_OnRulesChangeEventHandler OnRulesChange;
		public event _INLBaseClientEvents_OnParamsChangeEventHandler OnParamsChange;
		public event _INLBaseClientEvents_OnZonesChangeEventHandler OnZonesChange;
		public event _INLBaseClientEvents_OnPermsChangeEventHandler OnPermsChange;
		public event _INLBaseClientEvents_OnFwRequestEventHandler OnFwRequest;
		public event _INLBaseClientEvents_OnErrorEventHandler OnError;
		public event _INLBaseClientEvents_OnChartLoadedEventHandler OnChartLoaded;
		public event _INLBaseClientEvents_OnNodeDataParsedEventHandler OnNodeDataParsed;
		public event _INLBaseClientEvents_OnNodeInfoEventHandler OnNodeInfo;
		public event _INLBaseClientEvents_OnRefRateChangeEventHandler OnRefRateChange;
		public event _INLBaseClientEvents_OnExpirationNotifEventHandler OnExpirationNotif;
		public event _INLBaseClientEvents_OnRegChangeEventHandler OnRegChange;
		public event _INLBaseClientEvents_OnStatsSelectEventHandler OnStatsSelect;
		public event _INLBaseClientEvents_OnCleanStatsEventHandler OnCleanStats;
		public event _INLBaseClientEvents_OnCompactStatsEventHandler OnCompactStats;
		public event _INLBaseClientEvents_OnDeleteStatsEventHandler OnDeleteStats;
		public event _INLBaseClientEvents_OnStatsPathChangeEventHandler OnStatsPathChange;

		public void ConnectRemote(string bsHost) { throw new NotSupportedException(); }
		public void ConnectRemoteUI(ref _RemotableHandle hWndParent, string hostName, string userName) { throw new NotSupportedException(); }
		public void ConnectRemoteAuth(string bsHost, string bsUsername, string bsPassword, string bsDomain) { throw new NotSupportedException(); }
		public void Reconnect() { throw new NotSupportedException(); }
		public void Load() { throw new NotSupportedException(); }
		public INLNode GetNodeById(ulong nodeId) { throw new NotSupportedException(); }
		public string GetZoneIdFromZoneIndex(uint zoneIx) { throw new NotSupportedException(); }
		public Array GetNodeTrafficChart(ulong ullNodeId, uint ulSix) { throw new NotSupportedException(); }
		public void RemoveFilter(string fltName) { throw new NotSupportedException(); }
		public void LoadChartDataAsyn(ulong modeId, uint six) { throw new NotSupportedException(); }
		public void PauseAutoLoad(bool pause) { throw new NotSupportedException(); }
		public object GetSettingsParam(string name) { throw new NotSupportedException(); }
		public void GetNodeInfoAsyn(INLNode pNode) { throw new NotSupportedException(); }
		public void StartRegExpirationNotif(uint minuteInt) { throw new NotSupportedException(); }
		public void CleanStatsDbAsyn() { throw new NotSupportedException(); }
		public void WipeOutStats() { throw new NotSupportedException(); }
		public void CompactStats(uint time) { throw new NotSupportedException(); }
		public string GetStatsFileLocation() { throw new NotSupportedException(); }
		public void SetStatsFileLocation(string path) { throw new NotSupportedException(); }
		public uint GetStatsRefreshTime() { throw new NotSupportedException(); }
		public void SetStatsRefreshTime(uint time) { throw new NotSupportedException(); }
		public void StopStatsCompacting() { throw new NotSupportedException(); }
		public int GetStatsCompactInfo() { throw new NotSupportedException(); }
		public void DeleteStatsTranfers(uint startTime, uint endTime) { throw new NotSupportedException(); }
	}
}
