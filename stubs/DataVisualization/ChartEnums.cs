// Stand-in for the chart library's Chart control: a plain renderer replacement, because Mono's
// copy throws NotImplementedException. This file holds the enums, with only the values the stats
// form uses.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartElementType { Nothing, DataPoint, LegendItem }

    public enum AntiAliasingStyles { All }

    public enum TextAntiAliasingQuality { High }

    public enum LightStyle { None }

    public enum Docking { Bottom }

    public enum LegendStyle { Row }

    public enum GradientStyle { None }

    public enum ChartDashStyle { Dash }

    public enum ChartHatchStyle { None, Percent25 }

    // False comes first, so an axis is off until it is set to True.
    public enum AxisEnabled { False, True }

    public enum BreakLineStyle { Ragged }

    [Flags]
    public enum LabelAutoFitStyles
    {
        IncreaseFont = 1,
        DecreaseFont = 2,
        StaggeredLabels = 4,
        LabelsAngleStep45 = 8
    }

    public enum DateTimeIntervalType { Auto, Minutes, Hours, Days, Months, Years }

    public enum SeriesChartType { Column, StackedColumn }

    public enum IntervalAutoMode { VariableCount }

    public enum ChartImageFormat { Bmp, Jpeg, Emf, Gif, Png, Tiff }
}
