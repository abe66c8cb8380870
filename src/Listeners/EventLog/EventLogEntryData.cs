using System;
using System.Diagnostics;
using System.Xml;
using LiveEventLogListener.XML;

namespace LiveEventLogListener.Listeners.EventLog
{
    /// <summary>
    /// A copy of an event log entry's fields, taken when the listener hears it, so the list, the
    /// property grid and the spool file can read it on any thread after the log has moved on.
    /// </summary>
    public class EventLogEntryData
    {
        public EventLogEntryData() { }

        public EventLogEntryData(EventLogEntry entry)
        {
            Category = entry.Category;
            CategoryNumber = entry.CategoryNumber;
            EntryType = entry.EntryType;
            InstanceId = entry.InstanceId;
            Message = entry.Message;
            Source = entry.Source;
            TimeGenerated = entry.TimeGenerated;
            TimeWritten = entry.TimeWritten;
            UserName = entry.UserName;
            MachineName = entry.MachineName;
        }

        public string Category { get; set; }
        public short CategoryNumber { get; set; }
        public EventLogEntryType EntryType { get; set; }
        public long InstanceId { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public DateTime TimeGenerated { get; set; }
        public DateTime TimeWritten { get; set; }
        public string UserName { get; set; }
        public string MachineName { get; set; }

        /// <summary>
        /// Writes the entry as one "entry" element, each field a child element.
        /// </summary>
        public void writeTo(XmlWriter writer)
        {
            writer.WriteStartElement(XMLEventLogWriter.ELEMENT_NAME_ENTRY, XMLEventLogWriter.xmlNS);
            writer.WriteAttributeString("type", "EventLog");
            writer.WriteElementString("MachineName", MachineName);
            writer.WriteElementString("Source", Source);
            writer.WriteElementString("Category", Category);
            writer.WriteElementString("CategoryNumber", XmlConvert.ToString(CategoryNumber));
            writer.WriteElementString("EntryType", EntryType.ToString());
            writer.WriteElementString("InstanceId", XmlConvert.ToString(InstanceId));
            writer.WriteElementString("TimeGenerated", XmlConvert.ToString(TimeGenerated, XmlDateTimeSerializationMode.Local));
            writer.WriteElementString("TimeWritten", XmlConvert.ToString(TimeWritten, XmlDateTimeSerializationMode.Local));
            writer.WriteElementString("UserName", UserName);
            writer.WriteElementString("Message", Message);
            writer.WriteEndElement();
        }
    }
}
