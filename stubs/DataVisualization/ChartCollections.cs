// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. This file holds the collections, each a small wrapper
// over a List with Add, Clear, an indexer and Count.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartAreaCollection
    {
        private readonly List<ChartArea> items = new List<ChartArea>();

        public int Count { get { return items.Count; } }

        public ChartArea this[int index] { get { return items[index]; } }

        public void Add(ChartArea item) { items.Add(item); }

        public void Clear() { items.Clear(); }
    }

    public class TitleCollection
    {
        private readonly List<Title> items = new List<Title>();

        public int Count { get { return items.Count; } }

        public Title this[int index] { get { return items[index]; } }

        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            items.Add(title);
            return title;
        }

        public void Clear() { items.Clear(); }
    }

    public class SeriesCollection
    {
        private readonly List<Series> items = new List<Series>();

        public int Count { get { return items.Count; } }

        public Series this[int index] { get { return items[index]; } }

        // The first series with that name, or null.
        public Series this[string name] { get { return items.Find(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            items.Add(series);
            return series;
        }

        public void Clear() { items.Clear(); }
    }

    public class LegendCollection
    {
        private readonly List<Legend> items = new List<Legend>();

        public int Count { get { return items.Count; } }

        public Legend this[int index] { get { return items[index]; } }

        public void Add(Legend item) { items.Add(item); }

        public void Clear() { items.Clear(); }
    }

    public class LegendItemsCollection
    {
        private readonly List<LegendItem> items = new List<LegendItem>();

        public int Count { get { return items.Count; } }

        public LegendItem this[int index] { get { return items[index]; } }

        public void Add(LegendItem item) { items.Add(item); }

        public void Clear() { items.Clear(); }
    }
}
