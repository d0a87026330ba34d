// A plain stand-in for the Silverlight plug-in and runtime, with a small XAML reader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) : EventArgs
    {
        public Exception ExceptionObject => exceptionObject;
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Work queued here runs only when Application.Run empties the queue after Startup, on the
    /// calling thread, while Silverlight's dispatcher runs it on the UI thread.
    /// </summary>
    public class Dispatcher : Queue<Action> { public void BeginInvoke(Action work) => Enqueue(work); }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class UIElement { }

    public class Style { public Type TargetType { get; set; } }

    public class FrameworkElement : UIElement
    {
        public Style Style { get; set; }
        public Hashtable Resources { get; } = new();
    }

    public class Application
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // Raises Startup, runs the dispatcher's queue in order, then raises Exit.
        public void Run()
        {
            Action work = () => Startup?.Invoke(this, new StartupEventArgs());
            do
            {
                try
                {
                    work();
                }
                catch (Exception exception)
                {
                    ApplicationUnhandledExceptionEventArgs args = new(exception);
                    UnhandledException?.Invoke(this, args);
                    // If no handler sets Handled, the exception is rethrown to whoever called Run,
                    // while Silverlight reports it through the plug-in instead.
                    if (!args.Handled)
                    {
                        throw;
                    }
                }
            }
            while (Deployment.Current.Dispatcher.TryDequeue(out work));
            Exit?.Invoke(this, EventArgs.Empty);
        }

        // Reads the embedded XAML file that the Uri names into the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using var stream = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Split("component/")[1]);
            Fill(component, component, XElement.Load(stream));
        }

        private static object Fill(object component, object target, XElement element)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                {
                    // The named field is filled here by reflection, while in Silverlight
                    // LoadComponent leaves that to the generated InitializeComponent, which calls
                    // FindName.
                    component.GetType().GetField(attribute.Value, Reflection.BindingFlags.Instance | Reflection.BindingFlags.NonPublic).SetValue(component, target);
                }
                else if (attribute.Name.Namespace != X)
                {
                    // Only type names are set here, as in TargetType="telerik:RadChart".
                    string[] type = attribute.Value.Split(':');
                    target.GetType().GetProperty(attribute.Name.LocalName).SetValue(target, TypeOf((element.GetNamespaceOfPrefix(type[0]) ?? element.GetDefaultNamespace()) + type[^1]));
                }
            }
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName.EndsWith(".Resources"))
                {
                    foreach (var resource in child.Elements())
                    {
                        ((FrameworkElement)target).Resources[resource.Attribute(X + "Key").Value] = Create(component, resource);
                    }
                }
                else if (target is Controls.Grid grid)
                {
                    grid.Children.Add((UIElement)Create(component, child));
                }
                else
                {
                    ((Controls.UserControl)target).Content = (UIElement)Create(component, child);
                }
            }
            return target;
        }

        private static object Create(object component, XElement element) => Fill(component, Activator.CreateInstance(TypeOf(element.Name)), element);

        // clr-namespace:NS names NS; the presentation namespace, System.Windows.*.
        private static Type TypeOf(XName name) => typeof(Application).Assembly.GetTypes().First(t => t.Name == name.LocalName
            && (name.NamespaceName.StartsWith("clr") ? name.NamespaceName.Split(';')[0] == "clr-namespace:" + t.Namespace : t.Namespace.StartsWith("System.Windows")));
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement { }

    public class UserControl : Control { public UIElement Content { get; set; } }

    public class Grid : FrameworkElement { public List<UIElement> Children { get; } = new(); }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement { }
}

namespace System.Windows.Media
{
    public record struct Color(byte A, byte R, byte G, byte B) { public static Color FromArgb(byte a, byte r, byte g, byte b) => new(a, r, g, b); }

    public static class Colors { public static Color White { get; } = Color.FromArgb(255, 255, 255, 255); }

    public class Brush { }

    public class SolidColorBrush(Color color) : Brush { public Color Color { get; } = color; }
}

namespace System.Windows.Browser
{
    // Stands for the page's script engine: it prints each script as one line.
    public class HtmlWindow { public void Eval(string code) => Console.WriteLine(code); }

    public static class HtmlPage { public static HtmlWindow Window { get; } = new(); }
}

namespace System.Windows.Ink { }

namespace System.Windows.Media.Animation { }
