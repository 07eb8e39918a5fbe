using System;
using System.Linq;

namespace NLStatsIo
{
    /// <summary>
    /// Working state while a query for one session is built and its results are split into values.
    /// </summary>
    class StatsSessionProperties
    {
        private UInt64 baseTime; // Time basis for count of stats
        private UInt64 numVals;   // Num of values to calculate
        /// <summary>
        /// Factors holds one entry for each of NumOfValues values.
        /// </summary>
        private UInt64[] factors; // Factor for each value
        /// <summary>
        /// Conditions, tables and columns are kept apart so the statement can be put together from
        /// them.
        /// </summary>
        private string conditions;     // Conditions separatetly from FROM clause
        private string tables;         // Tables separatetly from FROM clause
        private string columns;        // Select columns
        private UInt64 pos;       // Index of the value that the next answer fills
        private UInt64 numSels;   // Num of selects separatetly

        public UInt64 Position
        {
            get { return pos; }
            set { pos = value; }
        }

        public UInt64 BaseTime
        {
            get { return baseTime; }
            set { baseTime = value; }
        }

        public UInt64 NumOfValues
        {
            get { return numVals; }
            set { numVals = value; }
        }

        public UInt64 NumOfSelects
        {
            get { return numSels; }
            set { numSels = value; }
        }

        public UInt64[] Factors
        {
            get { return factors; }
            set { factors = value; }
        }

        public string Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }

        public string Tables
        {
            get { return tables; }
            set { tables = value; }
        }

        public string Columns
        {
            get { return columns; }
            set { columns = value; }
        }
    }
}
