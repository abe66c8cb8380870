namespace LiveEventLogListener.SharePoint.XML
{
    using System.Xml;
    using Microsoft.SharePoint;

    /// <summary>
    /// Writes audit entries as one SPAuditEntries element holding an SPAuditEntry element per
    /// entry: who, when, what and where.
    /// </summary>
    public class SPAuditEntryXMLWriter
    {
        public static void writeTo(SPAuditEntryCollection entries, XmlWriter writer)
        {
            writer.WriteStartElement("SPAuditEntries");
            foreach (SPAuditEntry entry in entries)
            {
                writer.WriteStartElement("SPAuditEntry");
                writer.WriteAttributeString("UserId", entry.UserId.ToString());
                writer.WriteAttributeString("Occurred", XmlConvert.ToString(entry.Occurred, XmlDateTimeSerializationMode.Utc));
                writer.WriteAttributeString("Event", entry.Event.ToString());
                writer.WriteAttributeString("DocLocation", entry.DocLocation);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
