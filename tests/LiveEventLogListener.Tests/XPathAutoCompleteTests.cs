/*
 * Checks that xPathAutoCompleteSource turns a document into path suggestions for elements and
 * attributes, skipping text and comment nodes.
 */
using System.Linq;
using System.Xml;
using LiveEventLogListener.XML.xPath;
using Xunit;

namespace LiveEventLogListener.Tests
{
    public class XPathAutoCompleteTests
    {
        [Fact]
        public void ListsElementAndAttributePathsButNotTextNodes()
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml("<farm id='1'><server name='web01'>text</server><!-- c --></farm>");

            string[] paths = new xPathAutoCompleteSource(d).Cast<string>().ToArray();

            // Each element is listed before its attributes, and its attributes before its
            // children.
            Assert.Equal(new[] { "/farm", "/farm/@id", "/farm/server", "/farm/server/@name" }, paths);
        }
    }
}
