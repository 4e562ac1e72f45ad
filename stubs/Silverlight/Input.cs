// Stand-in for the Silverlight runtime: the System.Windows.Input types that FenteRex uses.
namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }
}
