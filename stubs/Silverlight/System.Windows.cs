// Stand-in for the Silverlight runtime: the System.Windows types that FenteRex uses. It draws nothing.
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    public class Application
    {
        public event StartupEventHandler Startup;

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Builds the XAML page that resourceLocator names ("/Assembly;component/Path", embedded in
        /// that assembly) into component, which becomes the owner of the page's names.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load((FrameworkElement)component, resourceLocator);
        }

        internal void OnStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }
    }

    public class UIElement
    {
        public event MouseButtonEventHandler MouseLeftButtonDown;

        public Visibility Visibility { get; set; }

        public Transform RenderTransform { get; set; }

        public Geometry Clip { get; set; }

        internal void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            MouseLeftButtonDown?.Invoke(this, e);
        }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The names of the XAML page that was loaded into this element; null on the others.
        /// </summary>
        internal Dictionary<string, object> NameScope;

        public event RoutedEventHandler Loaded;

        public double Width { get; set; } = double.NaN;

        public double Height { get; set; } = double.NaN;

        public Thickness Margin { get; set; }

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public FrameworkElement Parent { get; internal set; }

        /// <summary>
        /// Looks the name up in the name scope of the page that this element belongs to; null if it
        /// isn't there.
        /// </summary>
        public object FindName(string name)
        {
            FrameworkElement owner = this;
            while (owner.NameScope == null && owner.Parent != null)
            {
                owner = owner.Parent;
            }
            object found = null;
            owner.NameScope?.TryGetValue(name, out found);
            return found;
        }

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }
}
