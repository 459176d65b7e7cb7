// Stand-in for the Windows Phone platform (Silverlight's System.Windows): the members that the taxifare page,
// its XAML and the phone's part call, and a XAML loader that builds the page's elements. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class FrameworkElement
    {
        internal readonly List<FrameworkElement> Children = new List<FrameworkElement>();
        internal readonly List<string> BoundToDataContext = new List<string>();
        internal string Name;
        object dataContext;

        /// <summary>
        /// Setting DataContext writes the value straight into each property that this element's
        /// XAML set to {Binding}, and only on this element; unlike Silverlight, child elements
        /// don't inherit it and no binding path is resolved.
        /// </summary>
        public object DataContext
        {
            get { return dataContext; }
            set
            {
                dataContext = value;
                foreach (var property in BoundToDataContext)
                    GetType().GetProperty(property).SetValue(this, value);
            }
        }

        public event EventHandler<Input.GestureEventArgs> Tap;

        /// <summary>What the phone's touch input does when the element is tapped.</summary>
        public void RaiseTap()
        {
            Tap?.Invoke(this, new Input.GestureEventArgs());
        }

        public object FindName(string name)
        {
            if (Name == name)
                return this;
            return Children.Select(child => child.FindName(name)).FirstOrDefault(found => found != null);
        }
    }

    public class Application
    {
        static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>Builds what the XAML at "/assembly;component/path" declares onto the component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Build(LoadXaml(Assembly.Load(parts[0]), parts[1]), (FrameworkElement)component, component);
        }

        internal static XElement LoadXaml(Assembly assembly, string path)
        {
            return XElement.Load(assembly.GetManifestResourceStream(path));
        }

        static void Build(XElement xaml, FrameworkElement element, object component)
        {
            // Only x:Name, a bare {Binding} and event-handler attributes take effect here; unlike
            // the real XAML loader, any other attribute, such as a Text value, is ignored.
            foreach (var attribute in xaml.Attributes())
            {
                var handled = element.GetType().GetEvent(attribute.Name.LocalName);
                if (attribute.Name == Xaml + "Name")
                    element.Name = attribute.Value;
                else if (attribute.Value == "{Binding}")
                    element.BoundToDataContext.Add(attribute.Name.LocalName);
                else if (handled != null)
                    handled.AddEventHandler(element, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
            }
            // Property elements such as Grid.RowDefinitions are skipped: nothing is drawn.
            foreach (var child in xaml.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var clrNamespace = child.Name.Namespace == Presentation
                    ? "System.Windows.Controls"
                    : child.Name.NamespaceName.Split(';')[0].Substring("clr-namespace:".Length);
                var type = typeof(Application).Assembly.GetType(clrNamespace + "." + child.Name.LocalName)
                    ?? throw new InvalidOperationException("No element type " + clrNamespace + "." + child.Name.LocalName);
                var created = (FrameworkElement)Activator.CreateInstance(type);
                element.Children.Add(created);
                Build(child, created, component);
            }
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationContext
    {
        public NavigationContext(IDictionary<string, string> queryString)
        {
            QueryString = queryString;
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }
}

// The page imports these and uses nothing in them.
namespace System.Windows.Documents
{
}

namespace System.Windows.Media.Animation
{
}
