/*
 * Holds the data for one statistics query and its result. Stats ties a statistics type, one or two
 * times, a StatsFilters and a StatsData together. StatsData keeps incoming and outgoing counts in
 * two arrays of equal length, plus totals and extremes. StatsIpPair stores two address strings
 * that serve as a local/remote pair or as a start/end range, and it converts dotted IPv4 text to
 * and from 32-bit integers. StatsZone groups such ranges under an id, and StatsFilters holds lists
 * of them next to application and user names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLClientAppLib;
using NLBaseCliLib;
using MSXML2;

namespace NLStatsIo
{
	/// <summary>
	/// Is filled by its callers; the constructor only sizes the arrays.
	/// </summary>
	public class StatsData
	{
		public UInt64[] dataIn;
		public UInt64[] dataOut;
		public UInt64 maxIn = 0;
		public UInt64 minIn = 0;
		public UInt64 maxOut = 0;
		public UInt64 minOut = 0;
		public UInt64 totIn = 0;
		public UInt64 totOut = 0;
		/// <summary>
		/// Both arrays get numOfValues elements, all zero, so index i of dataIn and dataOut refers
		/// to the same period. The totals and extremes stay 0 until a caller sets them.
		/// </summary>
		public StatsData(UInt64 numOfValues)
		{
			dataIn = new UInt64[numOfValues];
			dataOut = new UInt64[numOfValues];
		}
	}

	public class StatsUserGroup
	{
		private string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		private string sid;
		public string Sid
		{
			get { return sid; }
			set { sid = value; }
		}
		public StatsUserGroup(string name, string sid)
		{
			this.name = name;
			this.sid = sid;
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>
	/// Equality compares both address strings by value, so two pairs with the same text are equal
	/// even when they are different objects.
	/// </summary>
	public class StatsIpPair : IEquatable<StatsIpPair>
	{
		private string ip1;
		private string ip2;
		/// <summary>
		/// Compares through the == operator below.
		/// </summary>
		public bool Equals(StatsIpPair ips)
		{
			return this == ips;
		}
		public override bool Equals(object o)
		{
			// Only an exact StatsIpPair matches; any other type returns false.
			if (o == null || o.GetType() != typeof(StatsIpPair)) return false;
			return this == (StatsIpPair)o;
		}
		public override int GetHashCode()
		{
			return 0;
		}
		public StatsIpPair(string ip1, string ip2)
		{
			this.ip1 = ip1;
			this.ip2 = ip2;
		}
		public StatsIpPair()
		{
			ip1 = ip2 = null;
		}
		public static UInt32 IP2Int(string ipStr)
		{
			UInt32 ip = 0;
			string[]subString=ipStr.Split('.');
			if (subString.Length == 4)
			{
				ip = Convert.ToUInt32(subString[0]) << 24;
				ip += Convert.ToUInt32(subString[1]) << 16;
				ip += Convert.ToUInt32(subString[2]) << 8;
				ip += Convert.ToUInt32(subString[3]);
			}
			return ip;
		}
		public static string IP2String(UInt32 ip)
		{
			string res;

			res = (ip >> 24).ToString();
			res += '.';
			res += ((ip >> 16) & 0xFF).ToString();
			res += '.';
			res += ((ip >> 8) & 0xFF).ToString();
			res += '.';
			res += (ip & 0xFF).ToString();
			return res;
		}
		public void FromNetworkMask(string netStr, string maskStr)
		{
			UInt32 net, mask;
			net = IP2Int(netStr);
			mask = IP2Int(maskStr);
			Start = IP2String(net & mask);
			End = IP2String((net & mask) | (~mask));
		}
		public static bool operator ==(StatsIpPair x, StatsIpPair y)
		{
			if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
				return object.ReferenceEquals(x, y);
			return (x.ip1 == y.ip1 && x.ip2 == y.ip2);
		}
		public static bool operator !=(StatsIpPair x, StatsIpPair y)
		{
			return !(x == y);
		}
		/// <summary>
		/// LocalIp, Ip1 and Start all read and write ip1, and RemoteIp, Ip2 and End all use ip2, so
		/// setting one name changes the others.
		/// </summary>
		public string LocalIp
		{
			get { return ip1; }
			set { ip1 = value; }
		}
		public string RemoteIp
		{
			get { return ip2; }
			set { ip2 = value; }
		}
		public string Ip1
		{
			get { return ip1; }
			set { ip1 = value; }
		}
		public string Ip2
		{
			get { return ip2; }
			set { ip2 = value; }
		}
		public string Start
		{
			get { return ip1; }
			set { ip1 = value; }
		}
		public string End
		{
			get { return ip2; }
			set { ip2 = value; }
		}
		/// <summary>
		/// An empty or null string on either side prints as "Any address".
		/// </summary>
		public override string ToString()
		{
			return (!String.IsNullOrEmpty(ip1) ? ip1 : "Any address") + " - " + (!String.IsNullOrEmpty(ip2) ? ip2 : "Any address");
		}
	}

	public class StatsZone
	{
		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}
		/// <summary>
		/// Stays null until the first AddIpRange call or a set.
		/// </summary>
		private List<StatsIpPair> ipRanges;
		public List<StatsIpPair> IpRanges
		{
			get { return ipRanges; }
			set { ipRanges = value; }
		}
		public StatsZone(string id)
		{
			Id = id;
		}
		/// <summary>
		/// Creates the list on first use, so a zone built by the constructor alone has a null
		/// IpRanges.
		/// </summary>
		public void AddIpRange(StatsIpPair ipRange)
		{
			if (ipRanges == null)
				ipRanges = new List<StatsIpPair>();
			ipRanges.Add(ipRange);
		}
		public override string ToString()
		{
			return id;
		}
	}

	public class StatsFilters
	{
		private List<StatsIpPair> ipsCnn;
		private List<StatsIpPair> ipRanges;
		private List<StatsIpPair> ipRangesRem;
		public List<StatsIpPair> IpRangesRem
		{
			get { return ipRangesRem; }
			set { ipRangesRem = value; }
		}
		public List<StatsIpPair> IpRanges
		{
			get { return ipRanges; }
			set { ipRanges = value; }
		}
		public List<StatsIpPair> IpsCnn
		{
			get { return ipsCnn; }
			set { ipsCnn = value; }
		}
		private string[] apps;
		public string[] Apps
		{
			get { return apps; }
			set { apps = value; }
		}
		private string[] users;
		public string[] Users
		{
			get { return users; }
			set { users = value; }
		}
	}

	public class Stats
	{
		private StatsType type;
		private DateTime time;
		private DateTime time2;
		private StatsFilters filters;
		private StatsData data;
		/// <summary>
		/// Leaves time2 at DateTime's default value. Filters and Data stay null until they are set.
		/// </summary>
		public Stats(StatsType type, DateTime time)
		{
			this.time = time;
			this.type = type;
		}
		public Stats(StatsType type, DateTime time, DateTime time2)
		{
			this.time = time;
			this.time2 = time2;
			this.type = type;
		}
		public StatsFilters Filters
		{
			get { return filters; }
			set { filters = value; }
		}
		public StatsData Data
		{
			get { return data; }
			set { data = value; }
		}
		public StatsType Type
		{
			get { return type; }
			set { type = value; }
		}
		public DateTime Time
		{
			get { return time; }
			set { time = value; }
		}
		public DateTime Time2
		{
			get { return time2; }
			set { time2 = value; }
		}
	}
	/// <summary>
	/// Holds position, base time, value count, factors, conditions and tables as plain values;
	/// nothing here checks or derives them.
	/// </summary>
	class StatsSessionProperties
	{
		private UInt64 pos;
		public UInt64 Position
		{
			get { return pos; }
			set { pos = value; }
		}
		private UInt64 baseTime;
		public UInt64 BaseTime
		{
			get { return baseTime; }
			set { baseTime = value; }
		}
		private UInt64 numVals;
		public UInt64 NumOfValues
		{
			get { return numVals; }
			set { numVals = value; }
		}
		private UInt64[] factors;
		public UInt64[] Factors
		{
			get { return factors; }
			set { factors = value; }
		}
		private String conditions;
		public String Conditions
		{
			get { return conditions; }
			set { conditions = value; }
		}
		private String tables;
		public String Tables
		{
			get { return tables; }
			set { tables = value; }
		}
	}
}
