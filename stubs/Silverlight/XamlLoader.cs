// Stand-in for the Silverlight runtime's XAML parser, behind Application.LoadComponent.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// Builds a XAML page's elements into the component that loads it: element names to the types
    /// of Silverlight's namespaces, attributes to properties, property elements, content children,
    /// attached properties (Owner.SetProperty) and x:Name into the component's name scope.
    /// </summary>
    internal static class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// Attributes that only change how things are drawn; the stand-in draws nothing.
        /// </summary>
        private static readonly HashSet<string> DrawingOnly = new HashSet<string>
        {
            "HorizontalAlignment", "VerticalAlignment", "Cursor", "FontSize", "Foreground", "Angle", "Duration"
        };

        internal static void Load(FrameworkElement component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                component.NameScope = new Dictionary<string, object>();
                Fill(component, XDocument.Load(stream).Root, component.NameScope);
            }
        }

        private static object Build(XElement element, Dictionary<string, object> scope)
        {
            object target = Activator.CreateInstance(TypeOf(element.Name.LocalName));
            Fill(target, element, scope);
            return target;
        }

        private static void Fill(object target, XElement element, Dictionary<string, object> scope)
        {
            Type type = target.GetType();
            if (target is Storyboard storyboard)
            {
                storyboard.NameScope = scope;
            }
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    scope.Add(attribute.Value, target);
                }
                else if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace == X || DrawingOnly.Contains(name))
                {
                    continue;
                }
                else if (name.Contains('.'))
                {
                    string[] attached = name.Split('.');
                    MethodInfo setter = TypeOf(attached[0]).GetMethod("Set" + attached[1]);
                    setter.Invoke(null, new[] { target, FromText(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else
                {
                    PropertyInfo property = type.GetProperty(name);
                    property.SetValue(target, FromText(attribute.Value, property.PropertyType));
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    PropertyInfo property = type.GetProperty(name.Substring(name.IndexOf('.') + 1));
                    foreach (XElement item in child.Elements())
                    {
                        object value = Build(item, scope);
                        if (property.GetValue(target) is IDictionary dictionary)
                        {
                            dictionary.Add((string)item.Attribute(X + "Key") ?? (string)item.Attribute(X + "Name"), value);
                        }
                        else
                        {
                            property.SetValue(target, value);
                        }
                    }
                }
                else
                {
                    object value = Build(child, scope);
                    PropertyInfo content = type.GetProperty("Children") ?? type.GetProperty("Content");
                    if (content.GetValue(target) is IList list)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        content.SetValue(target, value);
                    }
                    if (value is FrameworkElement frameworkElement)
                    {
                        frameworkElement.Parent = (FrameworkElement)target;
                    }
                }
            }
        }

        private static Type TypeOf(string name)
        {
            return typeof(UIElement).Assembly.GetExportedTypes().Single(type => type.Name == name && type.Namespace.StartsWith("System.Windows"));
        }

        /// <summary>
        /// Converts an attribute's text: "#AARRGGBB" to a brush, "left,top,right,bottom" to a
        /// thickness, anything else to the property's own type.
        /// </summary>
        private static object FromText(string text, Type type)
        {
            if (type == typeof(Brush))
            {
                // A six-digit #RRGGBB is read here with alpha 0, and a named colour such as Red
                // makes uint.Parse throw; Silverlight's XAML reads #RRGGBB as opaque and accepts
                // named colours.
                uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber);
                return new SolidColorBrush(Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
            }
            if (type == typeof(Thickness))
            {
                // Exactly four comma-separated sides are needed here, and fewer throw on the
                // index; Silverlight's XAML also accepts one value for all sides or two for
                // left-right and top-bottom.
                double[] sides = text.Split(',').Select(side => double.Parse(side, CultureInfo.InvariantCulture)).ToArray();
                return new Thickness(sides[0], sides[1], sides[2], sides[3]);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
