// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. It draws the first title, a plot of columns (side by side,
// or stacked when the first series is StackedColumn) with their labels, the axis titles and a row
// of custom legend items. One layout method serves painting, SaveImage and HitTest, so a hit
// test answers from where the chart painted.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private const float Pad = 8;
        // A column's hit rectangle is at least this high, so columns of small values can be clicked.
        private const float MinHitHeight = 4;

        private AntiAliasingStyles antiAliasing;
        private TextAntiAliasingQuality textAntiAliasingQuality;

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();

        // The elements do not notify the chart of changes. The form sets these two at the start of
        // every restyle (after each data load and each option change), so they repaint the chart.
        public AntiAliasingStyles AntiAliasing
        {
            get { return antiAliasing; }
            set { antiAliasing = value; Invalidate(); }
        }

        public TextAntiAliasingQuality TextAntiAliasingQuality
        {
            get { return textAntiAliasingQuality; }
            set { textAntiAliasingQuality = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public HitTestResult HitTest(int x, int y)
        {
            Layout layout = ComputeLayout(ClientSize);

            // Later columns are painted on top (stacked segments), so they are tested first.
            for (int i = layout.Columns.Count - 1; i >= 0; i--)
            {
                ColumnBox column = layout.Columns[i];
                if (column.Hit.Contains(x, y))
                {
                    return new HitTestResult { ChartElementType = ChartElementType.DataPoint, PointIndex = column.Index, Series = column.Series, Object = column.Series.Points[column.Index] };
                }
            }

            foreach (LegendBox box in layout.Legend)
            {
                if (box.Hit.Contains(x, y))
                {
                    return new HitTestResult { ChartElementType = ChartElementType.LegendItem, PointIndex = -1, Object = box.Item };
                }
            }

            return new HitTestResult { ChartElementType = ChartElementType.Nothing, PointIndex = -1 };
        }

        public void SaveImage(string fileName, ChartImageFormat format)
        {
            ImageFormat imageFormat;
            switch (format)
            {
                case ChartImageFormat.Bmp: imageFormat = ImageFormat.Bmp; break;
                case ChartImageFormat.Jpeg: imageFormat = ImageFormat.Jpeg; break;
                case ChartImageFormat.Gif: imageFormat = ImageFormat.Gif; break;
                case ChartImageFormat.Png: imageFormat = ImageFormat.Png; break;
                case ChartImageFormat.Tiff: imageFormat = ImageFormat.Tiff; break;
                default: throw new NotSupportedException("This chart cannot save the " + format + " format.");
            }

            using (Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, bitmap.Size);
                }
                bitmap.Save(fileName, imageFormat);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientSize);
            base.OnPaint(e);
        }

        private void Draw(Graphics g, Size size)
        {
            Layout layout = ComputeLayout(size);
            ChartArea area = (ChartAreas.Count > 0) ? ChartAreas[0] : null;

            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center },
                topCentre = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.Clear(Color.White);

                if (layout.HasTitle)
                {
                    g.DrawString(Titles[0].Text, Titles[0].Font ?? Font, Brushes.Black, layout.Title, centre);
                }

                RectangleF plot = layout.Plot;
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

                foreach (ColumnBox column in layout.Columns)
                {
                    using (SolidBrush brush = new SolidBrush(column.Series.Color))
                    {
                        g.FillRectangle(brush, column.Bar);
                    }
                }

                foreach (ColumnBox column in layout.Columns)
                {
                    string label = column.Series.Points[column.Index].Label;
                    if (!string.IsNullOrEmpty(label))
                    {
                        SizeF labelSize = g.MeasureString(label, Font);
                        g.DrawString(label, Font, Brushes.Black, column.Bar.X + (column.Bar.Width - labelSize.Width) / 2, column.Bar.Y - labelSize.Height);
                    }
                }

                // X axis labels: the category name, or else the point number (index + 1), under every
                // LabelStep-th slot.
                for (int k = 0; k < layout.Slots; k += layout.LabelStep)
                {
                    string name = (Series.Count > 0 && k < Series[0].Points.Count) ? Series[0].Points[k].AxisLabel : null;
                    g.DrawString(name ?? (k + 1).ToString(), Font, Brushes.Black, new PointF(plot.X + (k + 0.5f) * layout.SlotWidth, plot.Bottom + 2), topCentre);
                }

                if (area != null)
                {
                    if (layout.HasXTitle)
                    {
                        g.DrawString(area.AxisX.Title, area.AxisX.TitleFont ?? Font, Brushes.Black, layout.XTitle, centre);
                    }
                    if (layout.HasYTitle)
                    {
                        DrawVertical(g, area.AxisY.Title, area.AxisY.TitleFont ?? Font, layout.YTitle, centre);
                    }
                    if (layout.HasY2Title)
                    {
                        DrawVertical(g, area.AxisY2.Title, area.AxisY2.TitleFont ?? Font, layout.Y2Title, centre);
                    }
                }

                foreach (LegendBox box in layout.Legend)
                {
                    using (SolidBrush brush = new SolidBrush(box.Item.Color))
                    {
                        g.FillRectangle(brush, box.Box);
                    }
                    g.DrawString(box.Item.Name ?? "", Font, Brushes.Black, box.Text.Location);
                }
            }
        }

        // Text turned a quarter to the left, centred in r.
        private static void DrawVertical(Graphics g, string text, Font font, RectangleF r, StringFormat centre)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(r.X + r.Width / 2, r.Y + r.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(text, font, Brushes.Black, new RectangleF(-r.Height / 2, -r.Width / 2, r.Height, r.Width), centre);
            g.Restore(state);
        }

        // The places of everything painted, for a chart of the given size. From the top: the title,
        // a line for column labels, the plot, a line of X labels, the X axis title, the legend row.
        // The Y axis title takes a strip left of the plot, the AxisY2 title (when AxisY2 is enabled)
        // one right of it.
        private Layout ComputeLayout(Size size)
        {
            Layout layout = new Layout();
            ChartArea area = (ChartAreas.Count > 0) ? ChartAreas[0] : null;

            using (Bitmap scratch = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(scratch))
            {
                float lineHeight = Font.GetHeight(g);
                float left = Pad, right = size.Width - Pad, top = Pad, bottom = size.Height - Pad;

                layout.HasTitle = (Titles.Count > 0) && !string.IsNullOrEmpty(Titles[0].Text);
                if (layout.HasTitle)
                {
                    float height = g.MeasureString(Titles[0].Text, Titles[0].Font ?? Font, (int)Math.Max(1, right - left)).Height;
                    layout.Title = new RectangleF(left, top, right - left, height);
                    top += height + Pad;
                }

                if ((Legends.Count > 0) && (Legends[0].CustomItems.Count > 0))
                {
                    LegendItemsCollection items = Legends[0].CustomItems;
                    float boxSize = lineHeight - 2, gap = 16, total = 0;
                    float[] widths = new float[items.Count];
                    for (int i = 0; i < items.Count; i++)
                    {
                        widths[i] = boxSize + 4 + g.MeasureString(items[i].Name ?? "", Font).Width;
                        total += widths[i] + ((i > 0) ? gap : 0);
                    }

                    float x = left + Math.Max(0, (right - left - total) / 2), y = bottom - lineHeight;
                    for (int i = 0; i < items.Count; i++)
                    {
                        LegendBox box = new LegendBox { Item = items[i] };
                        box.Box = new RectangleF(x, y + 1, boxSize, boxSize);
                        box.Text = new RectangleF(x + boxSize + 4, y, widths[i] - boxSize - 4, lineHeight);
                        box.Hit = new RectangleF(x, y, widths[i], lineHeight);
                        layout.Legend.Add(box);
                        x += widths[i] + gap;
                    }
                    bottom = y - Pad;
                }

                float xTitleHeight = 0, yTitleWidth = 0, y2TitleWidth = 0;
                if (area != null)
                {
                    layout.HasXTitle = !string.IsNullOrEmpty(area.AxisX.Title);
                    layout.HasYTitle = !string.IsNullOrEmpty(area.AxisY.Title);
                    layout.HasY2Title = (area.AxisY2.Enabled == AxisEnabled.True) && !string.IsNullOrEmpty(area.AxisY2.Title);
                    xTitleHeight = layout.HasXTitle ? (area.AxisX.TitleFont ?? Font).GetHeight(g) : 0;
                    yTitleWidth = layout.HasYTitle ? (area.AxisY.TitleFont ?? Font).GetHeight(g) + 4 : 0;
                    y2TitleWidth = layout.HasY2Title ? (area.AxisY2.TitleFont ?? Font).GetHeight(g) + 4 : 0;
                }

                bottom -= xTitleHeight + lineHeight + 2;
                top += lineHeight;
                left += yTitleWidth;
                right -= y2TitleWidth;
                RectangleF plot = new RectangleF(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
                layout.Plot = plot;
                layout.XTitle = new RectangleF(plot.X, plot.Bottom + lineHeight + 2, plot.Width, xTitleHeight);
                layout.YTitle = new RectangleF(Pad, plot.Y, yTitleWidth, plot.Height);
                layout.Y2Title = new RectangleF(plot.Right, plot.Y, y2TitleWidth, plot.Height);

                List<Series> shown = new List<Series>();
                for (int i = 0; i < Series.Count; i++)
                {
                    layout.Slots = Math.Max(layout.Slots, Series[i].Points.Count);
                    if (Series[i].Enabled)
                    {
                        shown.Add(Series[i]);
                    }
                }
                if (layout.Slots == 0)
                {
                    return layout;
                }
                layout.SlotWidth = plot.Width / layout.Slots;
                layout.LabelStep = Math.Max(1, (int)Math.Ceiling((g.MeasureString(layout.Slots.ToString(), Font).Width + 4) / layout.SlotWidth));
                if (shown.Count == 0)
                {
                    return layout;
                }

                bool stacked = Series[0].ChartType == SeriesChartType.StackedColumn;
                double max = (area != null) ? area.AxisY.Maximum : double.NaN;
                if (double.IsNaN(max) || (max <= 0))
                {
                    max = 0;
                    for (int k = 0; k < layout.Slots; k++)
                    {
                        double sum = 0;
                        foreach (Series series in shown)
                        {
                            double value = (k < series.Points.Count) ? Math.Max(0, series.Points[k].YValue) : 0;
                            sum = stacked ? sum + value : Math.Max(sum, value);
                        }
                        max = Math.Max(max, sum);
                    }
                }

                float columnWidth = layout.SlotWidth * 0.8f / (stacked ? 1 : shown.Count);

                for (int k = 0; k < layout.Slots; k++)
                {
                    float slotLeft = plot.X + (k + 0.1f) * layout.SlotWidth, baseline = plot.Bottom;
                    for (int j = 0; j < shown.Count; j++)
                    {
                        Series series = shown[j];
                        if (k >= series.Points.Count)
                        {
                            continue;
                        }
                        float height = (max > 0) ? (float)(plot.Height * Math.Max(0, series.Points[k].YValue) / max) : 0;
                        height = Math.Min(height, baseline - plot.Y);
                        float x = stacked ? slotLeft : slotLeft + j * columnWidth;
                        float hitHeight = Math.Max(height, MinHitHeight);
                        layout.Columns.Add(new ColumnBox
                        {
                            Series = series,
                            Index = k,
                            Bar = new RectangleF(x, baseline - height, columnWidth, height),
                            Hit = new RectangleF(x, baseline - hitHeight, columnWidth, hitHeight)
                        });
                        if (stacked)
                        {
                            baseline -= height;
                        }
                    }
                }
            }

            return layout;
        }

        private sealed class Layout
        {
            public bool HasTitle, HasXTitle, HasYTitle, HasY2Title;
            public RectangleF Title, Plot, XTitle, YTitle, Y2Title;
            public int Slots;
            public int LabelStep = 1;
            public float SlotWidth;
            public List<ColumnBox> Columns = new List<ColumnBox>();
            public List<LegendBox> Legend = new List<LegendBox>();
        }

        private sealed class ColumnBox
        {
            public Series Series;
            public int Index;
            public RectangleF Bar, Hit;
        }

        private sealed class LegendBox
        {
            public LegendItem Item;
            public RectangleF Box, Text, Hit;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; }
        public Series Series { get; set; }
        public object Object { get; set; }
    }
}
