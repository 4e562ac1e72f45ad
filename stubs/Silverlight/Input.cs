// Stand-in for the Silverlight runtime: the System.Windows.Input and System.Windows.Ink types that
// FenteRex uses.
namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }
}

namespace System.Windows.Ink
{
    /// <summary>
    /// MainPage.xaml.cs imports this namespace and uses none of it; this type only makes it exist.
    /// </summary>
    public class Stroke
    {
    }
}
