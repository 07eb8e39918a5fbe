/*
 * Names a zone by Id and keeps its address ranges. The list is created on the first AddIpRange, so
 * IpRanges is null for a zone that has no ranges and was never assigned a list.
 */
using System.Collections.Generic;

namespace NLStatsIo
{
    public class StatsZone
    {
        private string id;
        private List<StatsIpPair> ipRanges;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public List<StatsIpPair> IpRanges
        {
            get { return ipRanges; }
            set { ipRanges = value; }
        }

        public StatsZone(string id)
        {
            this.Id = id;
        }

        /// <summary>
        /// Ranges are appended in call order, and an equal range is added again without any check.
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
}
