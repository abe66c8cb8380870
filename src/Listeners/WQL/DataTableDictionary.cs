/*
 * Keeps data tables keyed by collection time, copies rows between tables by column position,
 * writes each stored table as schema-less XML under a "Values" element, and disposes every stored
 * table when disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace LiveEventLogListener.Listeners.WQL
{
    class DataTableDictionary : Dictionary<DateTime, DataTable>, IDisposable
    {
        public static DataTable Combine(DataTable a, DataTable b)
        {
            DataTable output = new DataTable();
            foreach (DataColumn dc in a.Columns)
            {
                // Adding by caption alone gives string-typed columns, so the combined table takes
                // column names from a only.
                output.Columns.Add(dc.Caption);
            }
            Merge(output, a);
            Merge(output, b);
            return output;
        }

        public static void Merge(DataTable a, DataTable b)
        {
            foreach (DataRow dr in b.Rows)
            {
                DataRow row = a.NewRow();
                a.Rows.Add(row);
                foreach (DataColumn dc in b.Columns)
                {
                    // Values go by position, so b's column 2 fills a's column 2 whatever its name.
                    row[dc.Ordinal] = dr[dc];
                }
            }
        }

        public void WriteTo(XmlWriter writer)
        {
            foreach (DateTime collected in Keys)
            {
                writer.WriteStartElement("Values");
                writer.WriteAttributeString("collectedAt", collected.ToString());
                WriteTo(writer, this[collected]);
                writer.WriteEndElement();
            }
        }

        public void WriteTo(XmlWriter writer, DataTable dt)
        {
            // Passing false leaves out related child tables.
            dt.WriteXml(writer, XmlWriteMode.IgnoreSchema, false);
        }

        public void Dispose()
        {
            foreach (DataTable item in Values)
            {
                item.Dispose();
            }
        }
    }
}
