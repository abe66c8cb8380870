using System.Xml;
using System.IO;

namespace LiveEventLogListener.XML
{
    public class InMemoryXMLWriter : XmlTextWriter
    {
        private TextWriter _sw;

        public InMemoryXMLWriter(TextWriter writer)
            : base(writer)
        {
            _sw = writer;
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
        /// ToString returns the text of the writer written to; only a string writer, as this factory
        /// gives, holds the text itself.
        /// </summary>
        public static InMemoryXMLWriter CreateInstance()
        {
            return new InMemoryXMLWriter(new StringWriter());
        }
    }
}
