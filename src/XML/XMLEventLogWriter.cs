/*
 * An XmlTextWriter that writes UTF-8 to a named file and adds WriteEntry overloads for event log
 * and ULS log entries. Each overload passes the writer to the entry's own writeTo, so the entry
 * decides the XML it emits.
 */
using System;
using System.Text;
using System.Xml;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.XML
{
    class XMLEventLogWriter:XmlTextWriter
    {
        public XMLEventLogWriter(String fileName):base(fileName,Encoding.UTF8)
        {
        }

        public void WriteEntry(EventLogEntryData e)
        {
            XMLEventLogWriter.WriteEntry(e,this);
        }

        public void WriteEntry(ULSLogEntry e)
        {
            e.writeTo(this);
        }

        /// <summary>
        /// The static overloads accept any XmlWriter, so entries can also be written to writers
        /// other than this class.
        /// </summary>
        public static void WriteEntry(ULSLogEntry e,XmlWriter writer)
        {
            e.writeTo(writer);
        }
        public static void WriteEntry(EventLogEntryData logEntry,XmlWriter writer)
        {
            logEntry.writeTo(writer);            
        }


        public const String ELEMENT_NAME_ENTRY = "entry";
        private const String ELEMENT_NAME_ENTRIES = "entries";
        public const string xmlNS = "";
    }
}
