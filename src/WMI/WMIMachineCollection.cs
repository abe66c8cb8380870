using System.Collections.Generic;

namespace LiveEventLogListener.WMI
{
    /// <summary>
    /// implements a dynamic capacity collection of of WMIMachine types
    /// </summary>
    public class WMIMachineCollection : List<WMIMachine>
    {    
    }
}
