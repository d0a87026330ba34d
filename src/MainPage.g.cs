// Stands for what the Silverlight build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadChart RadChart1;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/MainPage.xaml", UriKind.Relative));
        }
    }
}
