/*
 * Builds a set of up to ten image panels from settings that the hosting web page supplies, and
 * moves the panels when one is clicked. The constructor reads XML from a hidden page element into
 * one ControlInfo and clamps its sizes. It then sizes every panel, sets the From/To values of each
 * panel's expand and collapse animations, and paints the background and border brushes.
 * MainPage_Loaded runs after it and assigns each panel's image and caption from the same
 * ControlInfo. The ten click handlers start collapse animations for panels up to the clicked one
 * and expand animations for visible panels after it, deciding from each panel's tfGrid X value,
 * and they share only iCurrentTab.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.Windows.Media.Imaging;

namespace FenteRex
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Settings taken from the first ControlInfo element of the page XML, with Width, Height
        /// and BorderWidth already clamped by the constructor. MainPage_Loaded reads its image URLs
        /// and captions, so the field stays null if the constructor throws before assigning it.
        /// </summary>
        private ControlInfo controlinfo;
        /// <summary>
        /// Number of the panel clicked last. The handlers compare it with their own panel number to
        /// decide whether to run their collapse step, then overwrite it. It starts at
        /// NumberOfImages, which is never clamped, so its first value can lie outside 1 to 10.
        /// </summary>
        private Int32 iCurrentTab;

        /// <summary>
        /// Does all layout work up front: it wires the clicks, parses and clamps the settings,
        /// sizes the panels and animations, and sets the brushes. The whole body sits in one try
        /// with an empty catch. The first exception therefore stops setup at that point with no
        /// message and leaves every later step undone. Such an exception can come from a missing
        /// page element, malformed XML, a missing child element, a non-numeric size or no
        /// ControlInfo element.
        /// </summary>
        public MainPage()
        {
            try
            {
                // Must run first, because it creates the named elements (rectOne, gridMain,
                // daGridOneExpand and the rest) that every later line uses.
                InitializeComponent();

                // Images and captions are assigned in MainPage_Loaded, which runs after this
                // constructor has stored controlinfo.
                this.Loaded += new RoutedEventHandler(MainPage_Loaded);

                // A panel's rectangle and its caption both route to the same handler, so a click
                // on either one selects that panel. The same pairing repeats for all ten panels.
                rectOne.MouseLeftButtonDown += new MouseButtonEventHandler(rectOne_MouseLeftButtonDown);
                lblOne.MouseLeftButtonDown += new MouseButtonEventHandler(rectOne_MouseLeftButtonDown);

                rectTwo.MouseLeftButtonDown += new MouseButtonEventHandler(rectTwo_MouseLeftButtonDown);
                lblTwo.MouseLeftButtonDown += new MouseButtonEventHandler(rectTwo_MouseLeftButtonDown);

                rectThree.MouseLeftButtonDown += new MouseButtonEventHandler(rectThree_MouseLeftButtonDown);
                lblThree.MouseLeftButtonDown += new MouseButtonEventHandler(rectThree_MouseLeftButtonDown);

                rectFour.MouseLeftButtonDown += new MouseButtonEventHandler(rectFour_MouseLeftButtonDown);
                lblFour.MouseLeftButtonDown += new MouseButtonEventHandler(rectFour_MouseLeftButtonDown);

                rectFive.MouseLeftButtonDown += new MouseButtonEventHandler(rectFive_MouseLeftButtonDown);
                lblFive.MouseLeftButtonDown += new MouseButtonEventHandler(rectFive_MouseLeftButtonDown);

                rectSix.MouseLeftButtonDown += new MouseButtonEventHandler(rectSix_MouseLeftButtonDown);
                lblSix.MouseLeftButtonDown += new MouseButtonEventHandler(rectSix_MouseLeftButtonDown);

                rectSeven.MouseLeftButtonDown += new MouseButtonEventHandler(rectSeven_MouseLeftButtonDown);
                lblSeven.MouseLeftButtonDown += new MouseButtonEventHandler(rectSeven_MouseLeftButtonDown);

                rectEight.MouseLeftButtonDown += new MouseButtonEventHandler(rectEight_MouseLeftButtonDown);
                lblEight.MouseLeftButtonDown += new MouseButtonEventHandler(rectEight_MouseLeftButtonDown);

                rectNine.MouseLeftButtonDown += new MouseButtonEventHandler(rectNine_MouseLeftButtonDown);
                lblNine.MouseLeftButtonDown += new MouseButtonEventHandler(rectNine_MouseLeftButtonDown);

                rectTen.MouseLeftButtonDown += new MouseButtonEventHandler(rectTen_MouseLeftButtonDown);
                lblTen.MouseLeftButtonDown += new MouseButtonEventHandler(rectTen_MouseLeftButtonDown);

                // The settings arrive as XML text in the value attribute of the hidden input
                // txtFenteRexxml on the hosting page. If that element is absent, hidden is null
                // and the outer catch takes over.
                System.Windows.Browser.HtmlDocument document = System.Windows.Browser.HtmlPage.Document;
                System.Windows.Browser.HtmlElement hidden = document.GetElementById("txtFenteRexxml");
                // An empty or absent value attribute is turned into an exception, so the outer
                // catch ends setup before any parsing is attempted.
                string xmldoc = hidden.GetAttribute("value");
                if (string.IsNullOrEmpty(xmldoc))
                    throw new Exception("Control XML not found.");
                // Malformed XML makes Parse throw, which also lands in the outer catch with
                // nothing set up.
                var xdoc = XDocument.Parse(xmldoc);
                // Every ControlInfo element anywhere in the document becomes one object. All 26
                // child elements must exist, because .Value on a missing element throws, and this
                // holds for all ten image entries even when NumberOfImages is smaller. Element
                // names match case-sensitively. The four numeric fields go through
                // Convert.ToInt32, so text such as "600px" throws a FormatException.
                var list = (from element in xdoc.Descendants("ControlInfo")
                            select new ControlInfo
                            {
                                Width = Convert.ToInt32(element.Element("width").Value),
                                Height = Convert.ToInt32(element.Element("height").Value),
                                BackgroundColor = element.Element("backgroundcolor").Value,
                                BorderColor = element.Element("bordercolor").Value,
                                BorderWidth = Convert.ToInt32(element.Element("borderwidth").Value),
                                NumberOfImages = Convert.ToInt32(element.Element("numberofimages").Value),
                                Image1URL = element.Element("image1url").Value,
                                Image1Text = element.Element("image1text").Value,
                                Image2URL = element.Element("image2url").Value,
                                Image2Text = element.Element("image2text").Value,
                                Image3URL = element.Element("image3url").Value,
                                Image3Text = element.Element("image3text").Value,
                                Image4URL = element.Element("image4url").Value,
                                Image4Text = element.Element("image4text").Value,
                                Image5URL = element.Element("image5url").Value,
                                Image5Text = element.Element("image5text").Value,
                                Image6URL = element.Element("image6url").Value,
                                Image6Text = element.Element("image6text").Value,
                                Image7URL = element.Element("image7url").Value,
                                Image7Text = element.Element("image7text").Value,
                                Image8URL = element.Element("image8url").Value,
                                Image8Text = element.Element("image8text").Value,
                                Image9URL = element.Element("image9url").Value,
                                Image9Text = element.Element("image9text").Value,
                                Image10URL = element.Element("image10url").Value,
                                Image10Text = element.Element("image10text").Value,
                            }).ToList();

                // Only the first match is used and any later ControlInfo elements are ignored. A
                // document with no ControlInfo element throws here.
                controlinfo = list[0];

                // Keeps the size within 500 to 2000 wide and 150 to 2000 high; for example, a
                // requested 300 by 2500 becomes 500 by 2000. The clamping writes into controlinfo
                // itself, so every later read sees the corrected values.
                if (controlinfo.Width < 500) controlinfo.Width = 500;
                if (controlinfo.Height < 150) controlinfo.Height = 150;

                if (controlinfo.Width > 2000) controlinfo.Width = 2000;
                if (controlinfo.Height > 2000) controlinfo.Height = 2000;

                // Keeping BorderWidth within 0 to 10 keeps the inner area positive: at the
                // smallest size it is 500 - 20 = 480 wide and 150 - 20 = 130 high.
                if (controlinfo.BorderWidth < 0) controlinfo.BorderWidth = 0;
                if (controlinfo.BorderWidth > 10) controlinfo.BorderWidth = 10;

                // LayoutRoot takes the full clamped size, and gridMain is that size less the
                // border on both sides. For example, 800 by 300 with a border of 5 gives gridMain
                // 790 by 290, and every later size is derived from gridMain.
                LayoutRoot.Width = controlinfo.Width;
                LayoutRoot.Height = controlinfo.Height;

                gridMain.Width = controlinfo.Width - (2 * controlinfo.BorderWidth);
                gridMain.Height = controlinfo.Height - (2 * controlinfo.BorderWidth);

                // backgroundcolor
                Byte bytesRed, bytesGreen, bytesBlue, bytesOpacity;

                // A colour string shorter than nine characters makes Substring throw, and a pair
                // that is not hex makes Int32.Parse throw. Either way the catch paints gridMain
                // opaque black instead.
                try
                {
                    // The colour string is read by fixed positions and character 0 is never read.
                    // Characters 1-2 give opacity, 3-4 red, 5-6 green and 7-8 blue, each as two
                    // hex digits; for example, "#80FF0000" gives alpha 128, red 255, green 0 and
                    // blue 0. Two hex digits always fit in a byte, so Convert.ToByte cannot
                    // overflow.
                    bytesRed = Convert.ToByte(Int32.Parse(list[0].BackgroundColor.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesGreen = Convert.ToByte(Int32.Parse(list[0].BackgroundColor.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesBlue = Convert.ToByte(Int32.Parse(list[0].BackgroundColor.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesOpacity = Convert.ToByte(Int32.Parse(list[0].BackgroundColor.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));

                    gridMain.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(bytesOpacity, bytesRed, bytesGreen, bytesBlue));
                }
                catch
                {
                    //Default Color
                    gridMain.Background = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
                }

                // Panels numbered above NumberOfImages are collapsed. Because the value is not
                // clamped, 0 or less hides all ten panels and 10 or more shows all ten; for
                // example, 4 leaves panels one to four visible.
                if (controlinfo.NumberOfImages < 1) { gridOne.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 2) { gridTwo.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 3) { gridThree.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 4) { gridFour.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 5) { gridFive.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 6) { gridSix.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 7) { gridSeven.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 8) { gridEight.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 9) { gridNine.Visibility = System.Windows.Visibility.Collapsed; }
                if (controlinfo.NumberOfImages < 10) { gridTen.Visibility = System.Windows.Visibility.Collapsed; }

                // The last visible panel counts as current at start. On the first click, any panel
                // at or below it therefore skips the collapse step in its handler.
                iCurrentTab = controlinfo.NumberOfImages;

                // Reserves 25 pixels for each image after the first, and every panel is as wide as
                // gridMain less that total. For example, gridMain 790 wide with 4 images gives 25
                // * 3 = 75, so every panel is 715 wide. With NumberOfImages at 0 the product is
                // -25, which makes the panels wider than gridMain.
                Int32 iCollapsedTabSize = 25 * (controlinfo.NumberOfImages - 1);

                // All ten panels get the same width, hidden ones included. The divider, click
                // rectangle and caption each span the full height of gridMain.
                gridOne.Width = gridMain.Width - iCollapsedTabSize;
                rectOneDivider.Height = gridMain.Height;
                rectOne.Height = gridMain.Height;
                // The top margin places the caption 4 pixels from the left and 15 pixels above the
                // bottom of gridMain; for gridMain 290 high, the top margin is 275.
                lblOne.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblOne.Height = gridMain.Height;

                // The image gets the panel's full width and height. Together with Stretch.Fill
                // below, this makes every picture cover its panel exactly.
                imgOne.Width = gridMain.Width - iCollapsedTabSize;
                imgOne.Height = gridMain.Height;

                gridTwo.Width = gridMain.Width - iCollapsedTabSize;
                rectTwoDivider.Height = gridMain.Height;
                rectTwo.Height = gridMain.Height;
                lblTwo.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblTwo.Height = gridMain.Height;

                imgTwo.Width = gridMain.Width - iCollapsedTabSize;
                imgTwo.Height = gridMain.Height;

                gridThree.Width = gridMain.Width - iCollapsedTabSize;
                rectThreeDivider.Height = gridMain.Height;
                rectThree.Height = gridMain.Height;
                lblThree.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblThree.Height = gridMain.Height;

                imgThree.Width = gridMain.Width - iCollapsedTabSize;
                imgThree.Height = gridMain.Height;

                gridFour.Width = gridMain.Width - iCollapsedTabSize;
                rectFourDivider.Height = gridMain.Height;
                rectFour.Height = gridMain.Height;
                lblFour.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblFour.Height = gridMain.Height;

                imgFour.Width = gridMain.Width - iCollapsedTabSize;
                imgFour.Height = gridMain.Height;

                gridFive.Width = gridMain.Width - iCollapsedTabSize;
                rectFiveDivider.Height = gridMain.Height;
                rectFive.Height = gridMain.Height;
                lblFive.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblFive.Height = gridMain.Height;

                imgFive.Width = gridMain.Width - iCollapsedTabSize;
                imgFive.Height = gridMain.Height;

                gridSix.Width = gridMain.Width - iCollapsedTabSize;
                rectSixDivider.Height = gridMain.Height;
                rectSix.Height = gridMain.Height;
                lblSix.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblSix.Height = gridMain.Height;

                imgSix.Width = gridMain.Width - iCollapsedTabSize;
                imgSix.Height = gridMain.Height;

                gridSeven.Width = gridMain.Width - iCollapsedTabSize;
                rectSevenDivider.Height = gridMain.Height;
                rectSeven.Height = gridMain.Height;
                lblSeven.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblSeven.Height = gridMain.Height;

                imgSeven.Width = gridMain.Width - iCollapsedTabSize;
                imgSeven.Height = gridMain.Height;

                gridEight.Width = gridMain.Width - iCollapsedTabSize;
                rectEightDivider.Height = gridMain.Height;
                rectEight.Height = gridMain.Height;
                lblEight.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblEight.Height = gridMain.Height;

                imgEight.Width = gridMain.Width - iCollapsedTabSize;
                imgEight.Height = gridMain.Height;

                gridNine.Width = gridMain.Width - iCollapsedTabSize;
                rectNineDivider.Height = gridMain.Height;
                rectNine.Height = gridMain.Height;
                lblNine.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblNine.Height = gridMain.Height;

                imgNine.Width = gridMain.Width - iCollapsedTabSize;
                imgNine.Height = gridMain.Height;

                gridTen.Width = gridMain.Width - iCollapsedTabSize;
                rectTenDivider.Height = gridMain.Height;
                rectTen.Height = gridMain.Height;
                lblTen.Margin = new Thickness(4, gridMain.Height - 15, 0, 0);
                lblTen.Height = gridMain.Height;

                imgTen.Width = gridMain.Width - iCollapsedTabSize;
                imgTen.Height = gridMain.Height;

                // Each expand animation runs from 0 to the panel width less 25, and each collapse
                // animation runs the same range in reverse; in the 715-wide example, both span 0
                // and 690. The handlers start an expand only when tfGrid X is exactly 0 and a
                // collapse when it is above 0, which matches these endpoints.
                daGridOneExpand.From = 0.0;
                daGridOneExpand.To = gridOne.Width - 25;
                daGridOneCollapse.From = gridOne.Width - 25;
                daGridOneCollapse.To = 0.0;

                daGridTwoExpand.From = 0.0;
                daGridTwoExpand.To = gridTwo.Width - 25;
                daGridTwoCollapse.From = gridTwo.Width - 25;
                daGridTwoCollapse.To = 0.0;

                daGridThreeExpand.From = 0.0;
                daGridThreeExpand.To = gridThree.Width - 25;
                daGridThreeCollapse.From = gridThree.Width - 25;
                daGridThreeCollapse.To = 0.0;

                daGridFourExpand.From = 0.0;
                daGridFourExpand.To = gridFour.Width - 25;
                daGridFourCollapse.From = gridFour.Width - 25;
                daGridFourCollapse.To = 0.0;

                daGridFiveExpand.From = 0.0;
                daGridFiveExpand.To = gridFive.Width - 25;
                daGridFiveCollapse.From = gridFive.Width - 25;
                daGridFiveCollapse.To = 0.0;

                daGridSixExpand.From = 0.0;
                daGridSixExpand.To = gridSix.Width - 25;
                daGridSixCollapse.From = gridSix.Width - 25;
                daGridSixCollapse.To = 0.0;

                daGridSevenExpand.From = 0.0;
                daGridSevenExpand.To = gridSeven.Width - 25;
                daGridSevenCollapse.From = gridSeven.Width - 25;
                daGridSevenCollapse.To = 0.0;

                daGridEightExpand.From = 0.0;
                daGridEightExpand.To = gridEight.Width - 25;
                daGridEightCollapse.From = gridEight.Width - 25;
                daGridEightCollapse.To = 0.0;

                daGridNineExpand.From = 0.0;
                daGridNineExpand.To = gridNine.Width - 25;
                daGridNineCollapse.From = gridNine.Width - 25;
                daGridNineCollapse.To = 0.0;

                daGridTenExpand.From = 0.0;
                daGridTenExpand.To = gridTen.Width - 25;
                daGridTenCollapse.From = gridTen.Width - 25;
                daGridTenCollapse.To = 0.0;

                //bordercolor
                Byte bytesBorderRed, bytesBorderGreen, bytesBorderBlue, bytesBorderOpacity;
                // One brush is shared by LayoutRoot and all ten dividers, so all of them show the
                // same border colour.
                System.Windows.Media.Brush brushBorder;

                // Uses the same fixed-position parse as the background colour. On failure the
                // catch gives LayoutRoot an opaque dark grey (50, 50, 50), and the divider fills
                // are skipped, so they keep whatever fill they already had.
                try
                {
                    bytesBorderRed = Convert.ToByte(Int32.Parse(list[0].BorderColor.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesBorderGreen = Convert.ToByte(Int32.Parse(list[0].BorderColor.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesBorderBlue = Convert.ToByte(Int32.Parse(list[0].BorderColor.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                    bytesBorderOpacity = Convert.ToByte(Int32.Parse(list[0].BorderColor.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier));

                    brushBorder = new SolidColorBrush(System.Windows.Media.Color.FromArgb(bytesBorderOpacity, bytesBorderRed, bytesBorderGreen, bytesBorderBlue));
                    LayoutRoot.Background = brushBorder;

                    rectOneDivider.Fill = brushBorder;
                    rectTwoDivider.Fill = brushBorder;
                    rectThreeDivider.Fill = brushBorder;
                    rectFourDivider.Fill = brushBorder;
                    rectFiveDivider.Fill = brushBorder;
                    rectSixDivider.Fill = brushBorder;
                    rectSevenDivider.Fill = brushBorder;
                    rectEightDivider.Fill = brushBorder;
                    rectNineDivider.Fill = brushBorder;
                    rectTenDivider.Fill = brushBorder;
                }
                catch
                {
                    //Default Color
                    LayoutRoot.Background = new SolidColorBrush(Color.FromArgb(255, 50, 50, 50));
                }

                // Fill scales each bitmap to exactly the width and height set above, so a picture
                // whose aspect ratio differs from the panel is stretched.
                imgOne.Stretch = Stretch.Fill;
                imgTwo.Stretch = Stretch.Fill;
                imgThree.Stretch = Stretch.Fill;
                imgFour.Stretch = Stretch.Fill;
                imgFive.Stretch = Stretch.Fill;
                imgSix.Stretch = Stretch.Fill;
                imgSeven.Stretch = Stretch.Fill;
                imgEight.Stretch = Stretch.Fill;
                imgNine.Stretch = Stretch.Fill;
                imgTen.Stretch = Stretch.Fill;

                // Set after gridMain's final size is known, so rgGrid's rectangle covers
                // gridMain's whole area from the origin.
                rgGrid.Rect = new Rect(0, 0, gridMain.Width, gridMain.Height);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Panel one has no collapse step. A click starts the expand animation for each visible
        /// panel from ten down to two whose X is exactly 0, leaves panels that have already moved
        /// alone, and then records panel one as current. The Visibility check keeps panels beyond
        /// NumberOfImages from moving. Because the comparison with 0.0 is exact, a panel whose X
        /// lies between the endpoints is not restarted.
        /// </summary>
        private void rectOne_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }
                if (tfGridSix.X == 0.0 && gridSix.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSixExpand.Begin();
                }
                if (tfGridFive.X == 0.0 && gridFive.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFiveExpand.Begin();
                }
                if (tfGridFour.X == 0.0 && gridFour.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFourExpand.Begin();
                }
                if (tfGridThree.X == 0.0 && gridThree.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridThreeExpand.Begin();
                }
                if (tfGridTwo.X == 0.0 && gridTwo.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTwoExpand.Begin();
                }

                // Recorded after the animations start, so the next click compares against panel
                // one.
                iCurrentTab = 1;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Collapses panel two only when the previous current panel was below two, and this check
        /// does not look at panel two's X. It then starts expand for each visible panel from three
        /// to ten whose X is 0. For example, after a click on panel one has moved panels two onward
        /// out, a click on panel two collapses two and leaves the rest in place.
        /// </summary>
        private void rectTwo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If panel two, or a higher panel, was already current, the collapse is skipped.
                if (iCurrentTab < 2)
                {
                    sbGridTwoCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }
                if (tfGridSix.X == 0.0 && gridSix.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSixExpand.Begin();
                }
                if (tfGridFive.X == 0.0 && gridFive.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFiveExpand.Begin();
                }
                if (tfGridFour.X == 0.0 && gridFour.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFourExpand.Begin();
                }
                if (tfGridThree.X == 0.0 && gridThree.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridThreeExpand.Begin();
                }

                iCurrentTab = 2;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// When the previous current panel was lower, starts collapse for panel two if its X is
        /// positive and always for panel three. It then starts expand for visible panels four to
        /// ten whose X is 0. With four images, all moved out after a click on panel one, a click
        /// here collapses two and three and leaves four in place because its X is already positive.
        /// </summary>
        private void rectThree_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Moving back from a higher panel skips this branch. For example, going from panel
                // four back to three expands panel four through the checks below, because its X is
                // 0 after its own collapse.
                if (iCurrentTab < 3)
                {

                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    // The clicked panel's collapse starts even when its X is already 0.
                    sbGridThreeCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }
                if (tfGridSix.X == 0.0 && gridSix.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSixExpand.Begin();
                }
                if (tfGridFive.X == 0.0 && gridFive.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFiveExpand.Begin();
                }
                if (tfGridFour.X == 0.0 && gridFour.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFourExpand.Begin();
                }

                iCurrentTab = 3;
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Same pattern for panel four. When the previous panel was lower, it starts collapse for
        /// panels two and three where their X is positive, and always for four. It then expands
        /// visible panels five to ten whose X is 0.
        /// </summary>
        private void rectFour_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 4)
                {

                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }

                    // Started after the lower panels, though all of these collapses are begun in
                    // the same call.
                    sbGridFourCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }
                if (tfGridSix.X == 0.0 && gridSix.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSixExpand.Begin();
                }
                if (tfGridFive.X == 0.0 && gridFive.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridFiveExpand.Begin();
                }

                iCurrentTab = 4;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Same pattern for panel five. When the previous panel was lower, it collapses panels two
        /// to four that have a positive X, and always panel five. It then expands visible panels
        /// six to ten whose X is 0.
        /// </summary>
        private void rectFive_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 5)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }

                    sbGridFiveCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }
                if (tfGridSix.X == 0.0 && gridSix.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSixExpand.Begin();
                }

                iCurrentTab = 5;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Same pattern for panel six. When the previous panel was lower, it collapses panels two
        /// to five that have a positive X, and always panel six. It then expands visible panels
        /// seven to ten whose X is 0.
        /// </summary>
        private void rectSix_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 6)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }
                    if (tfGridFive.X > 0.0)
                    {
                        sbGridFiveCollapse.Begin();
                    }

                    sbGridSixCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }
                if (tfGridSeven.X == 0.0 && gridSeven.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridSevenExpand.Begin();
                }

                iCurrentTab = 6;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Same pattern for panel seven. When the previous panel was lower, it collapses panels two
        /// to six that have a positive X, and always panel seven. It then expands visible panels
        /// eight to ten whose X is 0.
        /// </summary>
        private void rectSeven_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 7)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }
                    if (tfGridFive.X > 0.0)
                    {
                        sbGridFiveCollapse.Begin();
                    }
                    if (tfGridSix.X > 0.0)
                    {
                        sbGridSixCollapse.Begin();
                    }

                    sbGridSevenCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }
                if (tfGridEight.X == 0.0 && gridEight.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridEightExpand.Begin();
                }

                iCurrentTab = 7;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Same pattern for panel eight. When the previous panel was lower, it collapses panels two
        /// to seven that have a positive X, and always panel eight. It then expands panels nine and
        /// ten where they are visible and their X is 0.
        /// </summary>
        private void rectEight_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 8)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }
                    if (tfGridFive.X > 0.0)
                    {
                        sbGridFiveCollapse.Begin();
                    }
                    if (tfGridSix.X > 0.0)
                    {
                        sbGridSixCollapse.Begin();
                    }
                    if (tfGridSeven.X > 0.0)
                    {
                        sbGridSevenCollapse.Begin();
                    }

                    sbGridEightCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }
                if (tfGridNine.X == 0.0 && gridNine.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridNineExpand.Begin();
                }

                iCurrentTab = 8;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Same pattern for panel nine. When the previous panel was lower, it collapses panels two
        /// to eight that have a positive X, and always panel nine. It then expands panel ten only
        /// when it is visible and its X is 0.
        /// </summary>
        private void rectNine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 9)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }
                    if (tfGridFive.X > 0.0)
                    {
                        sbGridFiveCollapse.Begin();
                    }
                    if (tfGridSix.X > 0.0)
                    {
                        sbGridSixCollapse.Begin();
                    }
                    if (tfGridSeven.X > 0.0)
                    {
                        sbGridSevenCollapse.Begin();
                    }
                    if (tfGridEight.X > 0.0)
                    {
                        sbGridEightCollapse.Begin();
                    }

                    sbGridNineCollapse.Begin();
                }

                if (tfGridTen.X == 0.0 && gridTen.Visibility == System.Windows.Visibility.Visible)
                {
                    sbGridTenExpand.Begin();
                }

                iCurrentTab = 9;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// No panel follows ten, so this handler has only the collapse step. When the previous
        /// panel was lower, it collapses panels two to nine that have a positive X, and always
        /// panel ten. Clicking ten while it is already current does nothing except rewrite
        /// iCurrentTab.
        /// </summary>
        private void rectTen_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (iCurrentTab < 10)
                {
                    if (tfGridTwo.X > 0.0)
                    {
                        sbGridTwoCollapse.Begin();
                    }
                    if (tfGridThree.X > 0.0)
                    {
                        sbGridThreeCollapse.Begin();
                    }
                    if (tfGridFour.X > 0.0)
                    {
                        sbGridFourCollapse.Begin();
                    }
                    if (tfGridFive.X > 0.0)
                    {
                        sbGridFiveCollapse.Begin();
                    }
                    if (tfGridSix.X > 0.0)
                    {
                        sbGridSixCollapse.Begin();
                    }
                    if (tfGridSeven.X > 0.0)
                    {
                        sbGridSevenCollapse.Begin();
                    }
                    if (tfGridEight.X > 0.0)
                    {
                        sbGridEightCollapse.Begin();
                    }
                    if (tfGridNine.X > 0.0)
                    {
                        sbGridNineCollapse.Begin();
                    }

                    sbGridTenCollapse.Begin();
                }

                iCurrentTab = 10;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Assigns the image and caption of all ten panels, hidden ones included, each in its own
        /// try so that a bad entry affects only that panel. If the constructor failed before
        /// storing controlinfo, every block throws on the null reference and nothing is assigned.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                try
                {
                    // This Uri constructor needs an absolute URL. An empty or relative value
                    // throws UriFormatException, which also skips the caption on the next line, so
                    // that panel keeps neither an image nor a caption.
                    imgOne.Source = new BitmapImage(new Uri(controlinfo.Image1URL));
                    lblOne.Text = controlinfo.Image1Text;
                }
                catch
                {

                }

                try
                {
                    // Panel two follows the same rule: its caption is set only if its URL parses.
                    imgTwo.Source = new BitmapImage(new Uri(controlinfo.Image2URL));
                    lblTwo.Text = controlinfo.Image2Text;
                }
                catch
                {

                }

                try
                {
                    imgThree.Source = new BitmapImage(new Uri(controlinfo.Image3URL));
                    lblThree.Text = controlinfo.Image3Text;
                }
                catch
                {

                }

                try
                {
                    imgFour.Source = new BitmapImage(new Uri(controlinfo.Image4URL));
                    lblFour.Text = controlinfo.Image4Text;
                }
                catch
                {

                }

                try
                {
                    imgFive.Source = new BitmapImage(new Uri(controlinfo.Image5URL));
                    lblFive.Text = controlinfo.Image5Text;
                }
                catch
                {

                }

                try
                {
                    imgSix.Source = new BitmapImage(new Uri(controlinfo.Image6URL));
                    lblSix.Text = controlinfo.Image6Text;
                }
                catch
                {

                }

                try
                {
                    imgSeven.Source = new BitmapImage(new Uri(controlinfo.Image7URL));
                    lblSeven.Text = controlinfo.Image7Text;
                }
                catch
                {

                }

                try
                {
                    imgEight.Source = new BitmapImage(new Uri(controlinfo.Image8URL));
                    lblEight.Text = controlinfo.Image8Text;
                }
                catch
                {

                }

                try
                {
                    imgNine.Source = new BitmapImage(new Uri(controlinfo.Image9URL));
                    lblNine.Text = controlinfo.Image9Text;
                }
                catch
                {

                }

                try
                {
                    // Panel ten gets its source and caption even when NumberOfImages is below ten
                    // and gridTen is collapsed.
                    imgTen.Source = new BitmapImage(new Uri(controlinfo.Image10URL));
                    lblTen.Text = controlinfo.Image10Text;
                }
                catch
                {

                }

            }
            catch
            {
                
            }
        }
    }
}
