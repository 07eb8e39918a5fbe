/*
 * Holds two IPv4 address strings that act as a local and remote connection pair or as a start and
 * end range. All three property pairs read and write the same two fields. Static helpers convert
 * dotted text to a 32-bit integer and back, and FromNetworkMask uses them to turn a network and
 * mask into a range. Equality compares both strings by value.
 */
using System;

namespace NLStatsIo
{
    public class StatsIpPair : IEquatable<StatsIpPair>
    {
        private string ip1;
        private string ip2;

        public bool Equals(StatsIpPair ips)
        {
            return this == ips;
        }

        public override bool Equals(object o)
        {
            return o != null && o.GetType() == typeof(StatsIpPair) && this == (StatsIpPair)o;
        }

        /// <summary>
        /// A constant hash stays consistent with value equality, because equal pairs always hash
        /// alike.
        /// </summary>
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

            string[] elems = ipStr.Split('.');
            if (elems.Length == 4)
            {
                // Build integer
                ip = Convert.ToUInt32(elems[0]) << 24;
                ip += Convert.ToUInt32(elems[1]) << 16;
                ip += Convert.ToUInt32(elems[2]) << 8;
                ip += Convert.ToUInt32(elems[3]);
            }

            return ip;
        }

        public static string IP2String(UInt32 ip)
        {
            return (ip >> 24).ToString() + "." + ((ip >> 16) & 0xFF).ToString() + "." + ((ip >> 8) & 0xFF).ToString() + "." + (ip & 0xFF).ToString();
        }

        public void FromNetworkMask(string netStr, string maskStr)
        {
            UInt32 net = IP2Int(netStr);
            UInt32 mask = IP2Int(maskStr);

            Start = IP2String(net & mask);
            End = IP2String((net & mask) | ~mask);
        }
        
        /// <summary>
        /// ReferenceEquals is needed because == here would call this operator again. Two nulls are
        /// equal, and a single null is not.
        /// </summary>
        public static bool operator==(StatsIpPair x, StatsIpPair y)
        {
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
                return object.ReferenceEquals(x, y);
            return x.Ip1 == y.Ip1 && x.Ip2 == y.Ip2;
        }

        public static bool operator!=(StatsIpPair x, StatsIpPair y)
        {
            return !(x == y);
        }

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

        public override string ToString()
        {
            // An empty or null address shows as "Any address".
            return (!String.IsNullOrEmpty(ip1)?ip1:"Any address") + " - " + (!String.IsNullOrEmpty(ip2)?ip2:"Any address");
        }
    }
}
