/*
 * Pairs an interval value with display text, so ToString shows that text and IntType maps it back
 * to the value.
 */
namespace NLStatsIo
{
    public class StatsIntervalTypeWrapper
    {
        private StatsIntervalType intType;
        private string text;

        public StatsIntervalTypeWrapper(StatsIntervalType intType, string text)
        {
            this.intType = intType;
            this.text = text;
        }
        
        /// <summary>
        /// The stored text is returned only for Hour, Day, Month and Year. Any other value shows as
        /// Unknown, whatever text was given.
        /// </summary>
        public override string ToString()
        {
            switch (this.intType)
            {
                case StatsIntervalType.Hour:
                case StatsIntervalType.Day:
                case StatsIntervalType.Month:
                case StatsIntervalType.Year:
                    return this.text;
            }

            return "Unknown";
        }

        public StatsIntervalType IntType
        {
            get { return intType; }
            set { intType = value; }
        }
    }
}
