/*
 * Holds one statistics result as parallel incoming and outgoing counts with an X-axis label per
 * slot, plus min, max and total figures.
 */
using System;

namespace NLStatsIo
{
    public class StatsData
    {
        public UInt64[] dataIn;
        public UInt64[] dataOut;
        public string[] axisXDesc;

        public UInt64 maxIn;
        public UInt64 minIn;
        public UInt64 maxOut;
        public UInt64 minOut;

        public UInt64 totIn;
        public UInt64 totOut;

        /// <summary>
        /// Index i refers to the same slot in all three arrays; a count of 0 gives empty arrays.
        /// </summary>
        public StatsData(UInt64 numOfValues)
        {
            dataIn = new UInt64[numOfValues];
            dataOut = new UInt64[numOfValues];
            axisXDesc = new string[numOfValues];

            maxIn = minIn = maxOut = minOut = totIn = totOut = 0;
        }
    }
}
