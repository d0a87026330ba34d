// A short example doing the plug-in's part: it starts the App and prints what its chart shows.
using System;
using System.Linq;
using SilverlightApplication1;

App app = new App();
app.Run();
if (app.RootVisual is MainPage page)
{
    var view = page.RadChart1.DefaultView;
    Console.WriteLine($"{view.ChartTitle.Content}: {view.ChartArea.AxisX.Title}, {view.ChartArea.AxisY.Title}");
    Console.WriteLine(string.Join(", ", view.ChartArea.DataSeries.SelectMany(series => series).Select(point => point.YValue)));
}
