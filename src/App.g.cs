// Stands for what the Silverlight build generates from App.xaml.
using System;
using System.Windows;

namespace SilverlightApplication1
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/App.xaml", UriKind.Relative));
        }
    }
}
