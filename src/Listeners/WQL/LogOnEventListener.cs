/*
 * Adds no members of its own; all its behaviour comes from WQLEventListenerBase.
 */
using System.Windows.Forms;
using System.ServiceProcess;
using LiveEventLogListener.Win32;

namespace LiveEventLogListener.Listeners.WQL
{
    class LogOnEventListener : WQLEventListenerBase
    {
    }
}
