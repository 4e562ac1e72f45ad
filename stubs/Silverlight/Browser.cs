// Stand-in for the Silverlight runtime's bridge to the hosting page, System.Windows.Browser: the page
// is the well-formed XHTML file that the host loaded (see Silverlight.Host).
using System.Linq;
using System.Xml.Linq;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlDocument Document { get; internal set; }
    }

    public sealed class HtmlDocument
    {
        private readonly XDocument page;

        internal HtmlDocument(XDocument page)
        {
            this.page = page;
        }

        /// <summary>
        /// The element whose id attribute is id; null when the page has none.
        /// </summary>
        public HtmlElement GetElementById(string id)
        {
            XElement element = page.Descendants().FirstOrDefault(candidate => (string)candidate.Attribute("id") == id);
            return element == null ? null : new HtmlElement(element);
        }
    }

    public sealed class HtmlElement
    {
        private readonly XElement element;

        internal HtmlElement(XElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The attribute's value with its XML escapes decoded; null when the element has no such
        /// attribute.
        /// </summary>
        public string GetAttribute(string name)
        {
            return (string)element.Attribute(name);
        }
    }
}
