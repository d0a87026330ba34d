/*
 * Builds one bar chart in code once the XAML-declared RadChart1 and LayoutRoot exist. It adds a
 * three-point series, titles the axes and chart, and then applies styles looked up by key from
 * LayoutRoot's resources. Finally it fills the chart palette with ten colours. Each lookup uses
 * "as Style", so a resource of another type gives null rather than an exception.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using System.Windows.Media;
using System.Windows;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            // RadChart1 and LayoutRoot are used below, so this call has to come first.
            InitializeComponent();

            // All three points have the value 40, so every bar has the same height.
            DataSeries series = new DataSeries()
            {
                new DataPoint(40),
                new DataPoint(40),
                new DataPoint(40)
            };

            // Without this definition the series would not be drawn as bars.
            series.Definition = new BarSeriesDefinition();

            RadChart1.DefaultView.ChartArea.DataSeries.Add(series);

            // setting axes' titles
            RadChart1.DefaultView.ChartArea.AxisX.Title = "AxisX";
            RadChart1.DefaultView.ChartArea.AxisY.Title = "AxisY";

            RadChart1.DefaultView.ChartTitle.Content = "Office Black";

            // The keys read from LayoutRoot.Resources here and below must match the names in the
            // page's XAML.
            RadChart1.Style = LayoutRoot.Resources["CustomChart"] as Style;

            RadChart1.AxisElementBrush = new SolidColorBrush(Colors.White);
            RadChart1.AxisForeground = new SolidColorBrush(Colors.White);

            RadChart1.DefaultView.ChartLegend.Style = LayoutRoot.Resources["CustomLegend"] as Style;

            RadChart1.DefaultView.ChartTitle.Style = LayoutRoot.Resources["CustomTitle"] as Style;
            RadChart1.DefaultView.ChartLegend.LegendItemStyle = LayoutRoot.Resources["CustomLegendItemTemplate"] as Style;

            // Vertical strip lines are styled through the X axis and horizontal ones through the Y axis.
            RadChart1.DefaultView.ChartArea.AxisX.AxisStyles.AlternateStripLineStyle = LayoutRoot.Resources["VerticalStripLineStyle"] as Style;
            RadChart1.DefaultView.ChartArea.AxisY.AxisStyles.AlternateStripLineStyle = LayoutRoot.Resources["HorizontalStripLineStyle"] as Style;

            // Ten fully opaque brushes, each with alpha 255, made from RGB values.
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 0, 198, 255)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 27, 255, 0)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 255, 141, 0)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 255, 35, 0)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 169, 0, 255)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 255, 0, 212)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 55, 172, 179)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 180, 191, 53)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 54, 92, 161)));
            RadChart1.PaletteBrushes.Add(new SolidColorBrush(Color.FromArgb(255, 152, 115, 93)));
        }
    }
}
