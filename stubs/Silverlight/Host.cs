// Stand-in for the Silverlight browser plug-in: the part of it that starts an application on a
// hosting page and delivers clicks, for the example host and the tests to call.
using System.Windows;
using System.Windows.Browser;
using System.Windows.Input;
using System.Xml.Linq;

namespace Silverlight
{
    public static class Host
    {
        /// <summary>
        /// Loads the hosting page (well-formed XHTML), creates the application, raises its Startup,
        /// then Loaded on its root visual.
        /// </summary>
        public static T Start<T>(string page) where T : Application, new()
        {
            HtmlPage.Document = new HtmlDocument(XDocument.Load(page));
            T application = new T();
            application.OnStartup();
            ((FrameworkElement)application.RootVisual).OnLoaded();
            return application;
        }

        /// <summary>
        /// Delivers a left click to the element called name in root's page, as hit testing would:
        /// only while it and all its ancestors are visible.
        /// </summary>
        public static void Click(FrameworkElement root, string name)
        {
            FrameworkElement element = root.FindName(name) as FrameworkElement;
            for (FrameworkElement shown = element; shown != null; shown = shown.Parent)
            {
                if (shown.Visibility != Visibility.Visible)
                {
                    return;
                }
            }
            element?.OnMouseLeftButtonDown(new MouseButtonEventArgs());
        }
    }
}
