using System;
using System.Globalization;
using System.Xml;
using LiveEventLogListener.XML;

namespace LiveEventLogListener.Listeners.ULSLog
{
    /// <summary>
    /// One line of a ULS log file: its tab-separated columns, and the machine whose log it came from.
    /// </summary>
    public class ULSLogEntry
    {
        /// <summary>
        /// The ULS timestamp; a line that continues the one before it ends its timestamp with '*'.
        /// </summary>
        private static readonly string[] TimestampFormats = { "MM/dd/yyyy HH:mm:ss.ff", "MM/dd/yyyy HH:mm:ss.fff", "MM/dd/yyyy HH:mm:ss" };

        private const int ColumnCount = 9;

        public DateTime Timestamp { get; set; }
        public string Process { get; set; }
        public string Thread { get; set; }
        public string Area { get; set; }
        public string Category { get; set; }
        public string EventID { get; set; }
        public string Level { get; set; }
        public string Message { get; set; }
        public string Correlation { get; set; }
        public string MachineName { get; set; }

        /// <summary>
        /// Parses one line (timestamp, process, thread, area, category, event id, level, message,
        /// correlation). Returns null for a line that is not an entry: the column header, a blank
        /// line or a malformed one.
        /// </summary>
        public static ULSLogEntry Parse(string line, string machineName)
        {
            if (line == null)
                return null;

            string[] columns = line.TrimEnd('\r', '\n').Split('\t');
            DateTime timestamp;

            if (columns.Length < ColumnCount - 1 ||
                !DateTime.TryParseExact(columns[0].Trim().TrimEnd('*'), TimestampFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out timestamp))
            {
                return null;
            }

            ULSLogEntry e = new ULSLogEntry();
            e.Timestamp = timestamp;
            e.Process = columns[1].Trim();
            e.Thread = columns[2].Trim();
            e.Area = columns[3].Trim();
            e.Category = columns[4].Trim();
            e.EventID = columns[5].Trim();
            e.Level = columns[6].Trim();
            e.Message = columns[7].Trim();
            e.Correlation = columns.Length > 8 ? columns[8].Trim() : "";
            e.MachineName = machineName;
            return e;
        }

        /// <summary>
        /// Writes the entry as one "entry" element, each column a child element.
        /// </summary>
        public void writeTo(XmlWriter writer)
        {
            writer.WriteStartElement(XMLEventLogWriter.ELEMENT_NAME_ENTRY, XMLEventLogWriter.xmlNS);
            writer.WriteAttributeString("type", "ULSLog");
            writer.WriteElementString("MachineName", MachineName);
            writer.WriteElementString("Timestamp", XmlConvert.ToString(Timestamp, XmlDateTimeSerializationMode.Local));
            writer.WriteElementString("Process", Process);
            writer.WriteElementString("Thread", Thread);
            writer.WriteElementString("Area", Area);
            writer.WriteElementString("Category", Category);
            writer.WriteElementString("EventID", EventID);
            writer.WriteElementString("Level", Level);
            writer.WriteElementString("Message", Message);
            writer.WriteElementString("Correlation", Correlation);
            writer.WriteEndElement();
        }
    }
}
