// Stand-in for the Silverlight runtime: the System.Windows.Controls and System.Windows.Shapes types
// that FenteRex uses. They hold their values and draw nothing.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public Brush Background { get; set; }

        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }

        public Stretch Stretch { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
        public Brush Fill { get; set; }
    }
}
