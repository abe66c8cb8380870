/*
 * Keeps monitored machines in a list, with an Add overload that builds each entry from a name and
 * an event entry type.
 */
namespace LiveEventLogListener.Configuration
{
    using System.Collections.Generic;
    using LiveEventLogListener.Listeners;

    public class MonitoredMachineCollecton : List<MonitoredMachine>
    {
        public void Add(string Name,ListenerController.EntryWrittenEventArgs.EntryType type)
        {
            MonitoredMachine mm = new MonitoredMachine();
            mm.Name = Name;
            mm.type = type;
            Add(mm);
        }
    }
}
