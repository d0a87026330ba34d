// A plain stand-in for the charting library: each part holds what is set on it and draws nothing.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
        public Charting.ChartDefaultView DefaultView { get; } = new();
        public Brush AxisElementBrush { get; set; }
        public Brush AxisForeground { get; set; }
        public List<Brush> PaletteBrushes { get; } = new();
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new();
        public ChartTitle ChartTitle { get; } = new();
        public ChartLegend ChartLegend { get; } = new();
    }

    public class ChartArea
    {
        public List<DataSeries> DataSeries { get; } = new();
        public Axis AxisX { get; } = new();
        public Axis AxisY { get; } = new();
    }

    public class Axis
    {
        public string Title { get; set; }
        public AxisStyles AxisStyles { get; } = new();
    }

    public class AxisStyles { public Style AlternateStripLineStyle { get; set; } }

    public class ChartTitle : Control { public object Content { get; set; } }

    public class ChartLegend : Control { public Style LegendItemStyle { get; set; } }

    public class ChartLegendItem : Control { }

    public class BarSeriesDefinition { }

    public class DataSeries : List<DataPoint> { public BarSeriesDefinition Definition { get; set; } }

    public class DataPoint(double yValue) { public double YValue { get; } = yValue; }
}
