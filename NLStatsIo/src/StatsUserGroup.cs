/*
 * Holds a user or group's display name and SID. ToString returns only the name, so a list shows
 * the name while the SID stays readable through Sid.
 */
namespace NLStatsIo
{
    public class StatsUserGroup
    {
        private string name;
        private string sid;

        public StatsUserGroup(string name, string sid)
        {
            this.name = name;
            this.sid = sid;
        }

        public override string ToString()
        {
            return name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Sid
        {
            get { return sid; }
            set { sid = value; }
        }
    }
}
