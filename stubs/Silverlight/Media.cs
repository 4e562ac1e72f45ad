// Stand-in for the Silverlight runtime: the System.Windows.Media types and those of its Animation
// and Imaging namespaces that FenteRex uses. Nothing is drawn, timed or downloaded.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public enum Stretch
    {
        Fill
    }

    public abstract class Geometry
    {
    }

    public class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }

    public abstract class Transform
    {
    }

    public class TranslateTransform : Transform
    {
        public double X { get; set; }
    }

    public class RotateTransform : Transform
    {
    }

    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// Keeps the picture's address; nothing is downloaded.
    /// </summary>
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    public abstract class Timeline
    {
        internal string TargetName;
        internal string TargetProperty;
    }

    public class DoubleAnimation : Timeline
    {
        public double? From { get; set; }

        public double? To { get; set; }
    }

    /// <summary>
    /// Has no clock: Begin() sets each animation's target property to its To at once.
    /// </summary>
    public sealed class Storyboard : Timeline
    {
        /// <summary>
        /// The names of the page that holds this storyboard, where its targets are found.
        /// </summary>
        internal Dictionary<string, object> NameScope;

        public List<Timeline> Children { get; } = new List<Timeline>();

        public static void SetTargetName(Timeline element, string name)
        {
            element.TargetName = name;
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.TargetProperty = path;
        }

        public void Begin()
        {
            foreach (Timeline child in Children)
            {
                if (child is DoubleAnimation animation && animation.To.HasValue)
                {
                    object target = NameScope[animation.TargetName];
                    target.GetType().GetProperty(animation.TargetProperty).SetValue(target, animation.To.Value);
                }
            }
        }
    }
}
