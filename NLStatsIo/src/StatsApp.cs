/*
 * Wraps an application path; ToString returns the path as stored, so a list shows the path itself.
 */
namespace NLStatsIo
{
    public class StatsApp
    {
        private string path;

        public StatsApp(string path)
        {
            this.path = path;
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
