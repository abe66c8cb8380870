/*
 * Single shared factory that builds the application's property, XML viewer, node list, explorer
 * and text editor forms, handing each its data before returning it.
 */
using System.Xml;
using LiveEventLogListener.UI;
using System.Windows.Forms;

namespace LiveEventLogListener.UI
{
    public class UIFactory
    {
        /// <summary>
        /// Created when the class is first used; the private constructor stops any other instance
        /// from being made.
        /// </summary>
        private static UIFactory _Instance = new UIFactory();
        public static UIFactory Instance
        {
            get { return UIFactory._Instance; }
        }

        private UIFactory()
        {
        }

        public frmPropertyDialogue CreatePropertyDialogue(object selectedObject)
        {
            var res = new frmPropertyDialogue();
            res.selectedObject = selectedObject;
            return res;
        }

        /// <summary>
        /// The string is parsed first, so malformed XML throws an XmlException before any viewer
        /// form is created.
        /// </summary>
        public frmXMLDocumentViewer CreateXMLViewer(string XML)
        {
            var doc = new XmlDocument();
            doc.LoadXml(XML);
            return CreateXMLViewer(doc);
        }

        public frmXMLDocumentViewer CreateXMLViewer(XmlDocument XML)
        {
            var res = new frmXMLDocumentViewer();
            res.Document = XML;
            return res;
        }

        /// <summary>
        /// Unlike the XmlDocument overload, this draws the viewer from the node instead of setting
        /// Document.
        /// </summary>
        public frmXMLDocumentViewer CreateXMLViewer(XmlNode XML)
        {
            var res = new frmXMLDocumentViewer();
            res.DrawFromNode(XML);
            return res;
        }

        public frmNodeList CreateXMLNodeList(XmlNodeList n)
        {
            var res = new frmNodeList();
            res.Add(n);
            return res;
        }

        /// <summary>
        /// The XML text is passed on as it is, without being parsed here.
        /// </summary>
        public frmExplorerDialogue CreateExplorerDialogue(string XML)
        {
            var res = new frmExplorerDialogue();
            res.Source = XML;
            return res;
        }

        public frmTextEditor CreateTextEditor(string data)
        {
            return new frmTextEditor(data);
        }
    }

}
