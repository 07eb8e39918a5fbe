// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. This file holds the collections: a List with Add, Clear,
// an indexer and Count, and the named collections over it.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartElementCollection<T>
    {
        protected readonly List<T> items = new List<T>();

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public void Add(T item) { items.Add(item); }

        public void Clear() { items.Clear(); }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
    }

    public class LegendCollection : ChartElementCollection<Legend>
    {
    }

    public class LegendItemsCollection : ChartElementCollection<LegendItem>
    {
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            return title;
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        // The first series with that name, or null.
        public Series this[string name] { get { return items.Find(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }
}
