using System;
using System.Collections.Generic;
using System.Xml;

namespace LiveEventLogListener.SharePoint.XML
{
    /// <summary>
    /// Provides a nice API for an SP Diagnostics XML document
    /// </summary>
    class SPDiagnosticsLevelDocument
    {
        #region class variables

        /// <summary>
        /// Set once by p_Init from either constructor, and never replaced afterwards.
        /// </summary>
        SPDiagnosticsServiceElement _diagServiceRoot;

        #endregion


         /// <summary>
        /// Initializes a new instance of the SPDiagnosticsLevelDocument class.
        /// </summary>
        /// <param name="d">The d.</param>
        public SPDiagnosticsLevelDocument(XmlDocument d)
        {
            // d must have a document element, which is taken as the DiagnosticsService element.
            this.p_Init(d);
        }


        /// <summary>
        /// Initializes a new instance of the SPDiagnosticsLevelDocument class.
        /// </summary>
        /// <param name="fileNameAndPath">The file name and path.</param>
        public SPDiagnosticsLevelDocument(String fileNameAndPath)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references such as DTDs are not fetched while loading.
            doc.XmlResolver = null;
            // A missing file or malformed XML throws here, so no instance is created.
            doc.Load(fileNameAndPath);
            this.p_Init(doc);
        }

        /// <summary>
        /// Wraps the DiagnosticsService API
        /// </summary>
        public class SPDiagnosticsServiceElement
        {
            #region constants
            public const string ELEMENT_NAME = "DiagnosticsService";
            #endregion

            #region class variables
            SPDiagnosticsLevelsElement _diagnosticsLevels;
            #endregion

            /// <summary>
            /// Parses the specified e.
            /// </summary>
            /// <param name="e">The e.</param>
            /// <returns></returns>
            public static SPDiagnosticsServiceElement Parse(XmlElement e)
            {
                SPDiagnosticsServiceElement o = new SPDiagnosticsServiceElement();
                // Selects the first direct child named DiagnosticsLevels. The document must
                // contain one, or the parse below fails on a null element.
                XmlElement levelsElement = (XmlElement)e.SelectSingleNode(SPDiagnosticsLevelDocument.SPDiagnosticsLevelsElement.ELEMENT_NAME);
                o._diagnosticsLevels = SPDiagnosticsLevelDocument.SPDiagnosticsLevelsElement.Parse(levelsElement);
                return o;
            }

            /// <summary>
            /// Gets the diagnostics levels.
            /// </summary>
            /// <value>The diagnostics levels.</value>
            public SPDiagnosticsLevelDocument.SPDiagnosticsLevelsElement DiagnosticsLevels
            {
                get
                {
                    return this._diagnosticsLevels;
                }	
            }

        }

        /// <summary>
        /// Wraps the DiagnosticsLevels element and holds one parsed entry per DiagnosticsLevel
        /// child.
        /// </summary>
        public class SPDiagnosticsLevelsElement
        {
            public const string ELEMENT_NAME = "DiagnosticsLevels";

            /// <summary>
            /// Parses the specified e.
            /// </summary>
            /// <param name="e">The e.</param>
            /// <returns></returns>
            public static SPDiagnosticsLevelsElement Parse(XmlElement e)
            {
                SPDiagnosticsLevelsElement o = new SPDiagnosticsLevelsElement();
                // Matches only direct children named DiagnosticsLevel, in document order. When
                // there are none, the collection stays empty.
                foreach (XmlElement el in e.SelectNodes(SPDiagnosticsLevelDocument.SPDiagnosticsLevelElement.ELEMENT_NAME))
                {
                    o._ChildElements.Add(SPDiagnosticsLevelDocument.SPDiagnosticsLevelElement.Parse(el));
                }
                return o;
            }

            /// <summary>
            /// Gets the diagnostics levels.
            /// </summary>
            /// <value>The diagnostics levels.</value>
            public SPDiagnosticsLevelDocument.SPDiagnosticsLevelElement.SPDiagnosticsLevelElementCollection DiagnosticsLevels
            {
                get
                {
                    // Returns the held list itself, so changes made by callers alter this object.
                    return this._ChildElements;
                }
            }
            /// <summary>
            /// Created with each instance, so DiagnosticsLevels is never null.
            /// </summary>
            private SPDiagnosticsLevelElement.SPDiagnosticsLevelElementCollection _ChildElements = new SPDiagnosticsLevelElement.SPDiagnosticsLevelElementCollection();
        }

        public class SPDiagnosticsLevelElement
        {
            /// <summary>
            /// A named list type for parsed DiagnosticsLevel entries.
            /// </summary>
            public class SPDiagnosticsLevelElementCollection : List<SPDiagnosticsLevelDocument.SPDiagnosticsLevelElement>
            {
            }
            #region constants
            public const string ELEMENT_NAME = "DiagnosticsLevel";
            #endregion

            #region class variables
            LiveEventLogListener.Listeners.ULSLog.ULSLogHelper.SetOption _value;
            #endregion
            /// <summary>
            /// Parses the specified e.
            /// </summary>
            /// <param name="e">The e.</param>
            /// <returns></returns>
            public static SPDiagnosticsLevelElement Parse(XmlElement e)
            {
                SPDiagnosticsLevelElement o = new SPDiagnosticsLevelElement ();
                 // Both severities below come from the value parsed here from the whole element.
                 o._value = LiveEventLogListener.Listeners.ULSLog.ULSLogHelper.SetOption.Parse(e);
                return o;
            }
            /// <summary>
            /// Gets the ULS trace severity.
            /// </summary>
            /// <value>The ULS trace level.</value>
            public Microsoft.SharePoint.Administration.TraceSeverity TraceSeverity
            {
                get
                {
                    return _value.Trace;
                }
            }

            /// <summary>
            /// Gets the event log severity.
            /// </summary>
            /// <value>The event log level.</value>
            public Microsoft.SharePoint.Administration.EventSeverity EventSeverity
            {
                get
                {
                    return _value.Event;
                }
            }
        }




        #region private methods
        private void p_Init(XmlDocument d)
        {
            // The document element's name is not checked against
            // SPDiagnosticsServiceElement.ELEMENT_NAME.
            this._diagServiceRoot = SPDiagnosticsLevelDocument.SPDiagnosticsServiceElement.Parse(d.DocumentElement);
            
        }

        #endregion

        /// <summary>
        /// Gets the diagnostics service.
        /// </summary>
        /// <value>The diagnostics service.</value>
        public SPDiagnosticsServiceElement DiagnosticsService
        {
            get
            {
                return this._diagServiceRoot;
            }
        }
    }
}
