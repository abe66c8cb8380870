using System.Xml;
using System.IO;

namespace LiveEventLogListener.XML
{
    public class InMemoryXMLWriter : XmlTextWriter
    {
        private StringWriter _sw;

        public InMemoryXMLWriter(TextWriter writer)
            : base(writer)
        {
        }

        private InMemoryXMLWriter()
            : base(null)
        {
        }

        public override string ToString()
        {
            return this._sw.ToString();
        }

        /// <summary>
        /// Only this factory sets _sw, which ToString returns the text of, so build instances here.
        /// </summary>
        public static InMemoryXMLWriter CreateInstance()
        {
            StringWriter sw = new StringWriter();
            InMemoryXMLWriter res = new InMemoryXMLWriter(sw);
            res._sw = sw;
            return res;
        }
    }
}
