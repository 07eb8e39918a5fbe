// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. It draws the first title, a plot of columns (side by side,
// or stacked when every shown series is StackedColumn) with their labels, the X axis labels, the
// axis titles and a row of custom legend items. One layout method serves painting, SaveImage and
// HitTest, so a hit test answers from where the chart painted.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private const float Pad = 8;
        // A column's hit rectangle is at least this high, so columns of small values can be clicked.
        private const float MinHitHeight = 4;

        /// <summary>
        /// Both settings are only stored and trigger a repaint; Draw never applies them to the
        /// Graphics, unlike the real Chart, which anti-aliases shapes and text as set.
        /// </summary>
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

        /// <summary>
        /// Only columns and custom legend items are found here; titles, axes, labels and the plot
        /// area give ChartElementType.Nothing, unlike the real Chart, which reports those elements
        /// too.
        /// </summary>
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
                // Emf, EmfDual and EmfPlus all end here and become a single embedded bitmap in an
                // EMF file, whereas the real Chart writes vector metafile records for them.
                default: imageFormat = null; break;
            }

            using (Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, bitmap.Size);
                }
                if (imageFormat != null)
                {
                    bitmap.Save(fileName, imageFormat);
                }
                else
                {
                    SaveEmf(fileName, bitmap);
                }
            }
        }

        // libgdiplus cannot record a metafile, so the EMF file is written here: a header record,
        // the painted chart as one 32-bit bottom-up bitmap record, and the end record.
        private static void SaveEmf(string fileName, Bitmap bitmap)
        {
            const int HeaderSize = 88, StretchFixedSize = 80, BitmapInfoSize = 40, EofSize = 20;
            int width = bitmap.Width, height = bitmap.Height, bitsSize = width * height * 4;
            int stretchSize = StretchFixedSize + BitmapInfoSize + bitsSize;
            // The frame is in hundredths of a millimetre, at 96 pixels per inch.
            int frameWidth = width * 2540 / 96, frameHeight = height * 2540 / 96;

            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                // EMR_HEADER: bounds in pixels, frame, signature " EMF", version, file size, record
                // count, handles, no description or palette, the device in pixels and millimetres.
                w.Write(1); w.Write(HeaderSize);
                w.Write(0); w.Write(0); w.Write(width - 1); w.Write(height - 1);
                w.Write(0); w.Write(0); w.Write(frameWidth - 1); w.Write(frameHeight - 1);
                w.Write(0x464D4520); w.Write(0x10000);
                w.Write(HeaderSize + stretchSize + EofSize); w.Write(3);
                w.Write((short)1); w.Write((short)0);
                w.Write(0); w.Write(0); w.Write(0);
                w.Write(width); w.Write(height);
                w.Write(frameWidth / 100); w.Write(frameHeight / 100);

                // EMR_STRETCHDIBITS: bounds, destination, source, where the bitmap info and bits
                // lie in the record, DIB_RGB_COLORS, SRCCOPY, destination size.
                w.Write(0x51); w.Write(stretchSize);
                w.Write(0); w.Write(0); w.Write(width - 1); w.Write(height - 1);
                w.Write(0); w.Write(0);
                w.Write(0); w.Write(0); w.Write(width); w.Write(height);
                w.Write(StretchFixedSize); w.Write(BitmapInfoSize);
                w.Write(StretchFixedSize + BitmapInfoSize); w.Write(bitsSize);
                w.Write(0); w.Write(0x00CC0020);
                w.Write(width); w.Write(height);

                // BITMAPINFOHEADER: 1 plane, 32 bits, BI_RGB, 3780 pixels per metre.
                w.Write(BitmapInfoSize); w.Write(width); w.Write(height);
                w.Write((short)1); w.Write((short)32);
                w.Write(0); w.Write(bitsSize); w.Write(3780); w.Write(3780); w.Write(0); w.Write(0);

                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                try
                {
                    byte[] row = new byte[width * 4];
                    for (int y = height - 1; y >= 0; y--)
                    {
                        Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
                        w.Write(row);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }

                // EMR_EOF: no palette entries; the palette offset, then the record size again.
                w.Write(0x0E); w.Write(EofSize); w.Write(0); w.Write(16); w.Write(EofSize);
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
                // The background is always white here, whatever BackColor holds; the real Chart
                // paints its BackColor.
                g.Clear(Color.White);

                // Only the first title, the first chart area's axes and the first legend are drawn
                // here; the real Chart draws every title, area and legend.
                if (layout.HasTitle)
                {
                    g.DrawString(Titles[0].Text, Titles[0].Font ?? Font, Brushes.Black, layout.Title, centre);
                }

                // No Y axis labels, tick marks or grid lines are drawn in this stub, unlike the
                // real Chart.
                RectangleF plot = layout.Plot;
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

                // Every series is drawn as columns whatever its ChartType, unlike the real Chart,
                // which draws lines, pies and the other types as set.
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

                // X axis labels under every LabelStep-th slot.
                for (int k = 0; k < layout.Slots; k += layout.LabelStep)
                {
                    g.DrawString(XLabel(k), Font, Brushes.Black, new PointF(plot.X + (k + 0.5f) * layout.SlotWidth, plot.Bottom + 2), topCentre);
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

        // The X axis label of a slot: the category name of a point added with a string X, else its X
        // as a date in the axis label format, else the point number (index + 1).
        private string XLabel(int k)
        {
            if (Series.Count == 0 || k >= Series[0].Points.Count)
            {
                return (k + 1).ToString();
            }
            DataPoint point = Series[0].Points[k];
            string format = (ChartAreas.Count > 0) ? ChartAreas[0].AxisX.LabelStyle.Format : null;
            if (point.AxisLabel != null || string.IsNullOrEmpty(format))
            {
                return point.AxisLabel ?? (k + 1).ToString();
            }
            return DateTime.FromOADate(point.XValue).ToString(format);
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

                // Only CustomItems fill the legend here; the real Chart's legend also lists each
                // series by default.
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
                // The step is set by the widest label, so that no two labels overlap.
                float labelWidth = 0;
                for (int k = 0; k < layout.Slots; k++)
                {
                    labelWidth = Math.Max(labelWidth, g.MeasureString(XLabel(k), Font).Width);
                }
                layout.LabelStep = Math.Max(1, (int)Math.Ceiling((labelWidth + 4) / layout.SlotWidth));
                if (shown.Count == 0)
                {
                    return layout;
                }

                bool stacked = shown.TrueForAll(series => series.ChartType == SeriesChartType.StackedColumn);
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
                        // Negative values are drawn with zero height, and AxisY.Minimum is never
                        // read; the real Chart draws columns below zero.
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
