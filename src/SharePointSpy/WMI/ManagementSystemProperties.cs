/*
 * Read-only view of the WMI system properties (the double-underscore names such as __CLASS and
 * __PATH) of one management object, shaped for display. Each property reads the wrapped object's
 * indexer on every access and casts the result, so values follow the wrapped object rather than a
 * snapshot taken at construction.
 */
namespace SharePointSpy.WMI
{
    using System.ComponentModel;
    using System.Management;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Drawing.Design;
    
    
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show this object as an expandable entry with
    /// each Browsable property as a row.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ManagementSystemProperties
    {
        
        /// <summary>
        /// Stored as given; a null object makes every property throw when read.
        /// </summary>
        private ManagementBaseObject PrivateLateBoundObject;
        
        public ManagementSystemProperties(ManagementBaseObject ManagedObject)
        {
            PrivateLateBoundObject = ManagedObject;
        }
        
        [Browsable(true)]
        public int GENUS
        {
            get
            {
                // The unboxing cast to int throws if the value is null or boxed as another type;
                // the string and string[] casts below instead pass a null value through.
                return ((int)(PrivateLateBoundObject["__GENUS"]));
            }
        }
        
        [Browsable(true)]
        public string CLASS
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__CLASS"]));
            }
        }
        
        [Browsable(true)]
        public string SUPERCLASS
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__SUPERCLASS"]));
            }
        }
        
        [Browsable(true)]
        public string DYNASTY
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__DYNASTY"]));
            }
        }
        
        [Browsable(true)]
        public string RELPATH
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__RELPATH"]));
            }
        }
        
        [Browsable(true)]
        public int PROPERTY_COUNT
        {
            get
            {
                return ((int)(PrivateLateBoundObject["__PROPERTY_COUNT"]));
            }
        }
        
        [Browsable(true)]
        public string[] DERIVATION
        {
            get
            {
                // Under the same cast rule, a missing value yields null, not an empty array.
                return ((string[])(PrivateLateBoundObject["__DERIVATION"]));
            }
        }
        
        [Browsable(true)]
        public string SERVER
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__SERVER"]));
            }
        }
        
        [Browsable(true)]
        public string NAMESPACE
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__NAMESPACE"]));
            }
        }
        
        [Browsable(true)]
        public string PATH
        {
            get
            {
                return ((string)(PrivateLateBoundObject["__PATH"]));
            }
        }
    }
}
