/*
 * Runs WQL select queries against one or several machines and returns the results as a DataTable,
 * or writes a searcher's results as XML. Both paths drop properties that originate in
 * CIM_ManagedSystemElement. The multi-machine overload runs the single-machine query for each
 * machine and merges each result into one table through DataTableDictionary.Merge. In the
 * single-machine query, columns come from the first returned object, and remote machines get an
 * extra "Machine Name" column. Any failure while fetching or filling is wrapped in a
 * SelectQueryException that names the machine.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Data;
using LiveEventLogListener.WMI.Exceptions;
using LiveEventLogListener.Listeners.WQL;
using System.Xml;

namespace LiveEventLogListener.WMI
{
    internal static class SelectQueryEngine
    {
        /// <summary>
        /// The origin is compared case-insensitively, and the match is exact on the class name.
        /// </summary>
        private const string EXCLUDED_ORIGIN_CLASS = @"CIM_ManagedSystemElement";

        /// <summary>
        /// Executes a WMI query as a DataTable being returned
        /// </summary>
        /// <param name="Query">SQL like query to look for</param>
        /// <param name="Machines">Computers to find information</param>
        /// <exception cref="LiveEventLogListener.WMI.Exceptions.SelectQueryException">Failed creating query</exception>
        public static DataTable ExecuteQuery(string Query, WMIMachineCollection Machines)
        {
            // An empty machine collection returns this empty table. An exception from any machine
            // ends the loop, so no partial table is returned.
            DataTable ret = new DataTable();
            foreach ( WMIMachine Machine in Machines )
            {
                DataTableDictionary.Merge(ret, ExecuteQuery(Query, Machine));
            }
            return ret;
        }

        /// <summary>
        /// Executes a WMI query as a DataTable being returned
        /// </summary>
        /// <param name="Query">SQL like query to look for</param>
        /// <param name="Machine">Computer to find information</param>
        /// <exception cref="LiveEventLogListener.WMI.Exceptions.SelectQueryException">Failed creating query</exception>
        public static DataTable ExecuteQuery(string Query, WMIMachine Machine)
        {
            DataTable ret = new DataTable("Results");
            // Columns are created lazily from the first object, so a query with no results returns
            // a table named "Results" with no columns and no rows.
            bool ColumnsCreated = false;

            // The query and searcher are built outside the try block, so an exception raised here
            // is not wrapped in SelectQueryException.
            SelectQuery WQLQuery = new SelectQuery(Query);
            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Machine.Scope, WQLQuery);
            ManagementObjectCollection Objects = null;

            try
            {
                Objects = Searcher.Get();
                foreach ( ManagementObject Object in Objects )
                {
                    // The schema comes from the first object only. If a later object has a
                    // property that is missing from it, the row assignment throws, and that
                    // surfaces as a SelectQueryException.
                    if ( !ColumnsCreated )
                    {
                        foreach ( PropertyData Data in Object.Properties )
                        {
                            if ( !Data.Origin.Equals(EXCLUDED_ORIGIN_CLASS,StringComparison.InvariantCultureIgnoreCase) )
                            {
                                ret.Columns.Add(Data.Name);
                            }
                        }
                        // Only remote machines get this column, so merging local and remote tables
                        // combines tables whose columns differ.
                        if ( !Machine.IsLocal )
                        {
                            ret.Columns.Add("Machine Name");
                        }
                        ColumnsCreated = true;
                    }
                    DataRow Row = ret.NewRow();
                    // The row is attached before it is filled; the values set afterwards still end
                    // up in the table.
                    ret.Rows.Add(Row);
                    foreach ( PropertyData Data in Object.Properties )
                    {
                        if ( !Data.Origin.Equals(EXCLUDED_ORIGIN_CLASS, StringComparison.InvariantCultureIgnoreCase) )
                        {
                            Row[Data.Name] = Data.Value;
                        }
                    }
                    if ( !Machine.IsLocal )
                    {
                        Row["Machine Name"] = Machine.Name;
                    }
                }
            }
            catch ( Exception ex )
            {
                // The original exception is kept as the inner exception, so the cause is not lost
                // when it is rethrown with the machine name.
                throw new SelectQueryException("Failed to Query machine " + Machine.Name, ex);
            }
            finally
            {
                // Objects is still null if Get itself threw. The searcher is disposed whether the
                // query succeeds or fails.
                if ( null != Objects ) { Objects.Dispose(); }
                Searcher.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Writes results shaped as Results, then one Result per object, then add elements whose
        /// name attribute holds the property name. The searcher stays the caller's; only the
        /// collection it returns is disposed here.
        /// </summary>
        public static void WriteTo(ManagementObjectSearcher searcher, XmlWriter writer)
        {
            writer.WriteStartElement("Results");
            ManagementObjectCollection Objects = searcher.Get();
            foreach ( ManagementObject Object in Objects )
            {
                writer.WriteStartElement("Result");
                foreach ( PropertyData Data in Object.Properties )
                {
                    if ( Data.Origin.Equals(EXCLUDED_ORIGIN_CLASS, StringComparison.InvariantCultureIgnoreCase) )
                    { continue; }

                    // Array properties get a values wrapper with one add per element, each
                    // repeating the property name; a null array gives an empty wrapper, and a null
                    // value an empty add.
                    if ( Data.IsArray )
                    {
                        writer.WriteStartElement("values");

                        // The cast binds tighter than ??, so a null array value becomes an empty
                        // object array. For two values, the output is a values wrapper holding two
                        // add elements, each with the same name attribute.
                        foreach ( object O in (System.Collections.IEnumerable)Data.Value ?? new object[0] )
                        {
                            writer.WriteStartElement("add");
                            writer.WriteAttributeString("name", Data.Name);
                            writer.WriteValue(O);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement("add");
                        writer.WriteAttributeString("name", Data.Name);
                        // Null is replaced with an empty string here because
                        // XmlWriter.WriteValue(object) rejects a null argument.
                        writer.WriteValue(Data.Value ?? string.Empty);
                        writer.WriteEndElement();
                    }

                }
                writer.WriteEndElement();
            }
            Objects.Dispose();
            // A searcher that returns no objects still produces an empty Results element.
            writer.WriteEndElement();
        }
    }
}
