// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. This file holds the chart elements (area, axes, series,
// points, legend, title). They only keep the values set on them; Chart reads them when it paints.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Cursor CursorX { get; } = new Cursor();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Area3DStyle
    {
        public bool Enable3D { get; set; }
        public bool IsClustered { get; set; }
        public int WallWidth { get; set; }
        public LightStyle LightStyle { get; set; }
        /// <summary>
        /// Starts at 0 here, like Rotation, unlike the library, where both default to 30.
        /// </summary>
        public int Inclination { get; set; }
        public int Rotation { get; set; }
        public int Perspective { get; set; }
    }

    // The chart area's cursor, not System.Windows.Forms.Cursor.
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Axis
    {
        /// <summary>
        /// Defaults to False here, as the enum lacks Auto, so an axis is hidden until set to True;
        /// in the library the default is Auto.
        /// </summary>
        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public int LabelAutoFitMinFontSize { get; set; }
        public bool IsMarginVisible { get; set; }
        public Color LineColor { get; set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
    }

    public class AxisScaleBreakStyle
    {
        public bool Enabled { get; set; }
        public BreakLineStyle BreakLineStyle { get; set; }
        public int LineWidth { get; set; }
        public double Spacing { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public bool IsEndLabelVisible { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsVisibleInLegend { get; set; } = true;
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        // X as a number: a DateTime is stored as its OLE date, a string (a category name) as 0.
        public double XValue { get; set; }
        // The first Y value.
        public double YValue { get; set; }
        public string Label { get; set; }
        // The category name of a point added with a string X, shown under its column.
        public string AxisLabel { get; set; }
    }

    public class DataPointCollection
    {
        private readonly List<DataPoint> items = new List<DataPoint>();

        public int Count { get { return items.Count; } }

        public DataPoint this[int index] { get { return items[index]; } }

        public int AddXY(object x, params object[] y)
        {
            double xValue = (x is DateTime) ? ((DateTime)x).ToOADate() : (x is string) ? 0 : Convert.ToDouble(x);
            // Only y[0] is kept and any further Y values are dropped, unlike the library, whose
            // points keep all of them in YValues.
            items.Add(new DataPoint { XValue = xValue, YValue = Convert.ToDouble(y[0]), AxisLabel = x as string });
            return items.Count - 1;
        }
    }

    public class Legend
    {
        public string Name { get; set; }
        /// <summary>
        /// Defaults to Bottom here, the enum's only value, unlike the library, where a legend docks
        /// Right by default.
        /// </summary>
        public Docking Docking { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
    }

    public class LegendItem
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }
}
