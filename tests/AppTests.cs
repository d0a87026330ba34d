/*
 * Runs the App the way the plug-in would, then checks two things: that startup builds a one-series
 * bar chart with its titles, brushes and resource styles, and that an exception queued on the
 * dispatcher reaches the page as a single script line. The second test reads console output,
 * because the stub HtmlWindow.Eval prints each script.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using SilverlightApplication1;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartupShowsTheStyledBarChart()
    {
        App app = new App();
        app.Run();

        var page = Assert.IsType<MainPage>(app.RootVisual);
        var chart = page.RadChart1;
        var view = chart.DefaultView;
        var area = view.ChartArea;
        var series = Assert.Single(area.DataSeries);
        Assert.NotNull(series.Definition);
        Assert.Equal(new[] { 40.0, 40.0, 40.0 }, series.Select(point => point.YValue));
        Assert.Equal(new[] { "Office Black", "AxisX", "AxisY" }, new[] { view.ChartTitle.Content, area.AxisX.Title, area.AxisY.Title });
        // The two axis brushes, then the palette, as ARGB.
        var colors = new[] { chart.AxisElementBrush, chart.AxisForeground }.Concat(chart.PaletteBrushes).Select(brush => ((SolidColorBrush)brush).Color);
        Assert.Equal("FFFFFFFF FFFFFFFF FF00C6FF FF1BFF00 FFFF8D00 FFFF2300 FFA900FF FFFF00D4 FF37ACB3 FFB4BF35 FF365CA1 FF98735D",
            string.Join(" ", colors.Select(c => $"{c.A:X2}{c.R:X2}{c.G:X2}{c.B:X2}")));
        var keys = new[] { "CustomChart", "CustomTitle", "CustomLegend", "CustomLegendItemTemplate", "VerticalStripLineStyle", "HorizontalStripLineStyle" };
        // The keys pair up in order with the chart parts, and Style does not override equality, so
        // each part must hold the very instance stored under its key.
        Assert.Equal(keys.Select(key => Assert.IsType<Style>(page.LayoutRoot.Resources[key])), new[] { chart.Style, view.ChartTitle.Style,
            view.ChartLegend.Style, view.ChartLegend.LegendItemStyle, area.AxisX.AxisStyles.AlternateStripLineStyle, area.AxisY.AxisStyles.AlternateStripLineStyle });
    }

    [Fact]
    public void QueuedErrorIsReportedToThePageAsOneScript()
    {
        Exception error = null;
        var script = new StringWriter();
        var console = Console.Out;
        Console.SetOut(script);
        // The message mixes quotes, a backslash and all three line-break forms: the expected text
        // shows quotes turned to single quotes, the backslash doubled, and each of \r\n, \n and \r
        // written as one \n.
        Deployment.Current.Dispatcher.BeginInvoke(() => throw (error = new Exception("a \"b\" c\\d\r\ne\nf\rg")));
        new App().Run();
        Console.SetOut(console);

        // The stack trace follows the message, with its line feeds also written as \n.
        Assert.Equal("throw new Error(\"Unhandled Error in Silverlight Application a 'b' c\\\\d\\ne\\nf\\ng"
            + error.StackTrace.Replace("\n", "\\n") + "\");" + Environment.NewLine, script.ToString());
    }
}
