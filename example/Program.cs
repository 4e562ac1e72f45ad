// The example host: does the Silverlight plug-in's part through the stand-in (Silverlight.Host).
// Usage: PAGE [ELEMENT...]: loads PAGE, starts FenteRex.App, prints the control's state, then clicks
// each named element in turn and prints the state after each click.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Silverlight;

FrameworkElement root = (FrameworkElement)Host.Start<FenteRex.App>(args[0]).RootVisual;
Print(root);
foreach (string name in args.Skip(1))
{
    Host.Click(root, name);
    Console.WriteLine();
    Console.WriteLine("after a click on " + name + ":");
    Print(root);
}

static void Print(FrameworkElement root)
{
    Grid outer = (Grid)root.FindName("LayoutRoot");
    Grid inner = (Grid)root.FindName("gridMain");
    Console.WriteLine($"outer {outer.Width} x {outer.Height}, inner {inner.Width} x {inner.Height}");
    Console.WriteLine($"background {Argb(inner.Background)}, border {Argb(outer.Background)}");
    foreach (string number in new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" })
    {
        Grid panel = (Grid)root.FindName("grid" + number);
        TranslateTransform slide = (TranslateTransform)root.FindName("tfGrid" + number);
        BitmapImage picture = ((Image)root.FindName("img" + number)).Source as BitmapImage;
        string caption = ((TextBlock)root.FindName("lbl" + number)).Text;
        Console.WriteLine($"grid{number}: {panel.Visibility}, width {panel.Width}, X {slide.X}, picture {picture?.UriSource}, caption \"{caption}\"");
    }
}

static string Argb(Brush brush)
{
    Color color = ((SolidColorBrush)brush).Color;
    return $"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
}
