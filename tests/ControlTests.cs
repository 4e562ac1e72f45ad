/*
 * Runs App end to end through Silverlight.Host: each test builds a ControlInfo block of settings,
 * writes it as the value of a hidden input with id txtFenteRexxml on a small XHTML page, starts
 * the application on that page and then reads the control's parts by their x:Name. Start rewrites
 * the same TestPage.html on every call, and Host.Start replaces the static HtmlPage.Document. The
 * assertions cover sizing, colours, pictures, captions, tab slides and the fallbacks for bad or
 * missing settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml.Linq;
using FenteRex;
using Silverlight;
using Xunit;

// The hosting page is the stand-in's one static document, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenteRex.Tests
{
    /// <summary>
    /// Each test writes a hosting page, starts App on it through the stand-in's host part and reads
    /// the control's elements by name.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Index i is panel i + 1, and the word is appended to the name prefixes grid, tfGrid, img,
        /// lbl, rect and daGrid to reach that panel's parts.
        /// </summary>
        private static readonly string[] Numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

        /// <summary>
        /// Baseline: 800 by 300 with a border of 5, distinct background and border colours, and
        /// five images shown.
        /// </summary>
        private static XElement Settings()
        {
            XElement settings = new XElement("ControlInfo",
                new XElement("width", 800), new XElement("height", 300),
                new XElement("backgroundcolor", "#FF102030"), new XElement("bordercolor", "#FF405060"),
                new XElement("borderwidth", 5), new XElement("numberofimages", 5));
            // All ten url and text pairs are written whatever numberofimages says, so a test that
            // raises the count needs no extra entries.
            for (int i = 1; i <= 10; i++)
            {
                settings.Add(new XElement("image" + i + "url", "http://www.example.com/" + i + ".jpg"), new XElement("image" + i + "text", "Picture " + i));
            }
            return settings;
        }

        private static FrameworkElement Start(string settings)
        {
            XNamespace xhtml = "http://www.w3.org/1999/xhtml";
            string page = Path.Combine(AppContext.BaseDirectory, "TestPage.html");
            // A null settings string leaves the body without any input, because XElement ignores
            // null content, while "" gives an input whose value is empty; the two rows of the
            // unsized-control theory need both.
            XElement input = settings == null ? null : new XElement(xhtml + "input", new XAttribute("type", "hidden"), new XAttribute("id", "txtFenteRexxml"), new XAttribute("value", settings));
            new XElement(xhtml + "html", new XElement(xhtml + "body", input)).Save(page);
            return (FrameworkElement)Host.Start<App>(page).RootVisual;
        }

        private static T Find<T>(FrameworkElement root, string name)
        {
            return (T)root.FindName(name);
        }

        private static double[] Slides(FrameworkElement root)
        {
            // Only the first five tabs, matching numberofimages 5 in Settings.
            return Numbers.Take(5).Select(number => Find<TranslateTransform>(root, "tfGrid" + number).X).ToArray();
        }

        // Settings from the page, pictures and captions, tabs.

        [Fact]
        public void SettingsFromThePageSizeAndColourTheControl()
        {
            FrameworkElement root = Start(Settings().ToString());
            Grid outer = Find<Grid>(root, "LayoutRoot");
            Grid inner = Find<Grid>(root, "gridMain");
            Color border = Color.FromArgb(0xFF, 0x40, 0x50, 0x60);
            // Worked example: the inner grid is the outer size less the border on both sides, 800
            // − 2 × 5 = 790 and 300 − 2 × 5 = 290.
            Assert.Equal((800.0, 300.0, 790.0, 290.0), (outer.Width, outer.Height, inner.Width, inner.Height));
            Assert.Equal(Color.FromArgb(0xFF, 0x10, 0x20, 0x30), ((SolidColorBrush)inner.Background).Color);
            Assert.Equal(border, ((SolidColorBrush)outer.Background).Color);
            for (int i = 0; i < 10; i++)
            {
                Grid panel = Find<Grid>(root, "grid" + Numbers[i]);
                Assert.Equal(i < 5 ? Visibility.Visible : Visibility.Collapsed, panel.Visibility);
                // Collapsed panels are expected at the same width and expand target as shown ones;
                // 665 is also the X that the click test reads for covered tabs.
                Assert.Equal(690, panel.Width);
                Assert.Equal(665, Find<DoubleAnimation>(root, "daGrid" + Numbers[i] + "Expand").To);
                Assert.Equal(border, ((SolidColorBrush)Find<Rectangle>(root, "rect" + Numbers[i] + "Divider").Fill).Color);
            }
            // The inner grid is expected to be clipped to its own size at the origin.
            Assert.Equal(new Rect(0, 0, 790, 290), ((RectangleGeometry)inner.Clip).Rect);
        }

        [Fact]
        public void EachShownPanelGetsItsPictureAndCaptionAndABadAddressSkipsItsPanel()
        {
            XElement settings = Settings();
            // A relative address counts as bad: only panel 2 is expected to lose its picture and
            // its caption, and the others keep theirs.
            settings.SetElementValue("image2url", "pictures/2.jpg");
            FrameworkElement root = Start(settings.ToString());
            for (int i = 1; i <= 5; i++)
            {
                BitmapImage picture = (BitmapImage)Find<Image>(root, "img" + Numbers[i - 1]).Source;
                string caption = Find<TextBlock>(root, "lbl" + Numbers[i - 1]).Text;
                // Source can be null for the skipped panel, hence the null-conditional read.
                Assert.Equal(i == 2 ? null : new Uri("http://www.example.com/" + i + ".jpg"), picture?.UriSource);
                Assert.Equal(i == 2 ? "" : "Picture " + i, caption);
            }
        }

        [Fact]
        public void ClickingATabOrItsCaptionUncoversItsPictureAndHiddenTabsTakeNoClick()
        {
            FrameworkElement root = Start(Settings().ToString());
            // Begin applies each animation's To at once in this host, so the slides can be read
            // straight after the click: tab one stays at 0 and the others sit at 665.
            Host.Click(root, "rectOne");
            Assert.Equal(new double[] { 0, 665, 665, 665, 665 }, Slides(root));
            // A caption click acts like its tab's, and the tabs before it slide too: tabs one to
            // three end at 0.
            Host.Click(root, "lblThree");
            Assert.Equal(new double[] { 0, 0, 0, 665, 665 }, Slides(root));
            // Panel seven is collapsed with numberofimages 5, so Host.Click delivers nothing and
            // the slides stay as they were.
            Host.Click(root, "rectSeven");
            Assert.Equal(new double[] { 0, 0, 0, 665, 665 }, Slides(root));
        }

        // Clamps, colour fallbacks, missing settings and the image count.

        [Theory]
        [InlineData(100, 100, -3, 500, 150, 500, 150)]
        [InlineData(5000, 5000, 50, 2000, 2000, 1980, 1980)]
        public void SizeAndBorderAreClampedAtBothEnds(int width, int height, int borderWidth, double outerWidth, double outerHeight, double innerWidth, double innerHeight)
        {
            // First row: 100 by 100 is raised to 500 by 150 and inner equals outer, so the border
            // of −3 is taken as 0. Second row: 5000 is capped at 2000 and inner is 1980 = 2000 − 2
            // × 10, so a border of 50 is taken as 10.
            XElement settings = Settings();
            settings.SetElementValue("width", width);
            settings.SetElementValue("height", height);
            settings.SetElementValue("borderwidth", borderWidth);
            FrameworkElement root = Start(settings.ToString());
            Grid outer = Find<Grid>(root, "LayoutRoot");
            Grid inner = Find<Grid>(root, "gridMain");
            Assert.Equal((outerWidth, outerHeight, innerWidth, innerHeight), (outer.Width, outer.Height, inner.Width, inner.Height));
        }

        [Fact]
        public void AMalformedColourFallsBackToItsDefault()
        {
            XElement settings = Settings();
            // "red" is not hex and "#405060" lacks the alpha byte; the control is expected to fall
            // back to opaque black for the background and to 255, 50, 50, 50 for the border.
            settings.SetElementValue("backgroundcolor", "red");
            settings.SetElementValue("bordercolor", "#405060");
            FrameworkElement root = Start(settings.ToString());
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), ((SolidColorBrush)Find<Grid>(root, "gridMain").Background).Color);
            Assert.Equal(Color.FromArgb(255, 50, 50, 50), ((SolidColorBrush)Find<Grid>(root, "LayoutRoot").Background).Color);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void APageWithoutSettingsLeavesTheControlUnsized(string settings)
        {
            FrameworkElement root = Start(settings);
            // With no settings the widths keep NaN, the initial Width of every FrameworkElement in
            // the host library.
            Assert.True(double.IsNaN(Find<Grid>(root, "LayoutRoot").Width));
            Assert.True(double.IsNaN(Find<Grid>(root, "gridMain").Width));
        }

        [Fact]
        public void MoreThanTenImagesKeepAllTenPanels()
        {
            XElement settings = Settings();
            // A count above ten is expected to show all ten panels rather than fail.
            settings.SetElementValue("numberofimages", 12);
            FrameworkElement root = Start(settings.ToString());
            Assert.All(Numbers, number => Assert.Equal(Visibility.Visible, Find<Grid>(root, "grid" + number).Visibility));
        }
    }
}
