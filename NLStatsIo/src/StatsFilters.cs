/*
 * Collects the optional criteria that narrow a statistics request: applications, users, zones,
 * connection address pairs, remote ranges to include or exclude, and a data type.
 */
using System.Collections.Generic;

namespace NLStatsIo
{
    public class StatsFilters
    {
        private StatsApp[] apps;
        private string[] users;
        private List<StatsZone> zones;
        /// <summary>
        /// List lookups such as Contains on these pairs use StatsIpPair's value equality, which
        /// compares both address strings.
        /// </summary>
        private List<StatsIpPair> ipsCnn;
        private List<StatsIpPair> ipRanges;
        /// <summary>
        /// Remote address ranges to include (IpRanges) and to exclude (IpRangesRem).
        /// </summary>
        private List<StatsIpPair> ipRangesRem;
        private StatsDataType dataType;

        /// <summary>
        /// Only the data type gets a value here (All). Every array and list stays null until
        /// assigned, so an unset criterion reads as null rather than as an empty collection.
        /// </summary>
        public StatsFilters()
        {
            dataType = StatsDataType.All;
        }

        public StatsDataType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }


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

        public StatsApp[] Apps
        {
            get { return apps; }
            set { apps = value; }
        }

        public string[] Users
        {
            get { return users; }
            set { users = value; }
        }

        public List<StatsZone> Zones
        {
            get { return zones; }
            set { zones = value; }
        }
    }
}
