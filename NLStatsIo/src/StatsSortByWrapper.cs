/*
 * Pairs a sort order with display text, so ToString shows that text and SortBy maps it back to the
 * value.
 */
namespace NLStatsIo
{
    public class StatsSortByWrapper
    {
        private StatsSortBy sortBy;
        private string text;

        public StatsSortByWrapper(StatsSortBy sortBy, string text)
        {
            this.sortBy = sortBy;
            this.text = text;
        }

        /// <summary>
        /// The text is returned only for the five listed orders. Any other value shows as Unknown,
        /// whatever text was given.
        /// </summary>
        public override string ToString()
        {
            switch (this.sortBy)
            {
                case StatsSortBy.Time:
                case StatsSortBy.AppsDown:
                case StatsSortBy.AppsUp:
                case StatsSortBy.UserDown:
                case StatsSortBy.UserUp:
                    return this.text;
            }

            return "Unknown";
        }

        public StatsSortBy SortBy
        {
            get { return sortBy; }
            set { sortBy = value; }
        }
    }
}
