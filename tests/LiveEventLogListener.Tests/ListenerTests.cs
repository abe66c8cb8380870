/*
 * Exercises the listener controller on its own and through the main window: event-log entries
 * written through a test source, lines appended to a watched log folder, saved configurations
 * restored as listeners, the list's find box and the XML spool writer. Arrivals come from listener
 * threads, so tests poll with WaitFor, which gives up after 20 seconds without failing and leaves
 * the assertions after it to report a miss. Private fields of the window and its controls are
 * reached by name through Field. Spool is also used by MainWindowTests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.Configuration;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.Exceptions;
using LiveEventLogListener.Listeners.ULSLog;
using LiveEventLogListener.UI;
using LiveEventLogListener.UI.Contols;
using LiveEventLogListener.XML;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// The listeners through the controller and the main window, with Mono's local event log
    /// (tests/run sets it up).
    /// </summary>
    public class ListenerTests
    {
        /// <summary>
        /// Event source name, registered in the Application log the first time WriteEvent runs.
        /// </summary>
        private const string Source = "ListenerTests";

        /// <summary>
        /// Writes a Warning entry whose message carries a fresh GUID, so a test can tell its own
        /// entry from earlier ones, and returns that message.
        /// </summary>
        private static string WriteEvent()
        {
            if (!System.Diagnostics.EventLog.SourceExists(Source))
            {
                System.Diagnostics.EventLog.CreateEventSource(Source, "Application");
            }
            string message = "test " + Guid.NewGuid();
            System.Diagnostics.EventLog.WriteEntry(Source, message, EventLogEntryType.Warning);
            return message;
        }

        private static List<EventLogEntryData> Collect(ListenerController c)
        {
            var heard = new List<EventLogEntryData>();
            // Subscribed before any listener is added; entries arrive on listener threads, so each
            // add takes a lock on the list.
            c.EventLogEntryWritten += e => { lock (heard) heard.Add(e); };
            return heard;
        }

        /// <summary>What Spool does once its save dialog is answered.</summary>
        internal static void Spool(frmControllerUI ui, string file)
        {
            // The writer is left open with its root element started; the window is expected to
            // write the closing parts when it exits or closes.
            var spool = new XMLEventLogWriter(file);
            spool.WriteStartDocument();
            spool.WriteStartElement("entries");
            // The window's private writer field and its update flag are set directly.
            typeof(frmControllerUI).GetField("_xmlEventLog", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ui, spool);
            typeof(frmControllerUI).GetField("_updateLogFile", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ui, true);
        }

        /// <summary>
        /// Polls every 100 ms until the condition holds or 20 seconds have passed, then returns
        /// either way.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// GetField looks only at fields declared on the runtime type; for a missing name it
        /// returns null and GetValue then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void AnEntryWrittenToAnEventLogIsListedAndSpooledAndExitClosesTheSpoolFile()
        {
            // Registers the test source before the window and its listener exist.
            WriteEvent();
            string file = Path.GetTempFileName();
            string message = null;
            try
            {
                using (frmControllerUI ui = Program.CreateMainWindow())
                {
                    string listed = null, counted = null;
                    int received = 0;
                    // Exit ends the message loop as it does in the program, so it runs inside one.
                    ui.Shown += delegate
                    {
                        // Spooling is turned on before listening starts, so the one new entry is
                        // both listed and written to the file.
                        Spool(ui, file);

                        Program.Controller.AddEventLogListener("Application", ".", true);
                        message = WriteEvent();
                        var list = Field<ListBase>(Field<UnifiedSharePointList>(ui, "spEventList"), "listBase1");
                        // This handler runs on the UI thread, so DoEvents lets queued window
                        // messages be processed while it waits for the list to fill.
                        WaitFor(() => { Application.DoEvents(); return list.Items.Count > 0; });

                        // Values are captured here and asserted after Application.Run returns, so
                        // a failed check does not throw inside the message loop.
                        listed = ((EventLogEntryData)list.Items[0].Tag).Message;
                        counted = Field<ToolStripStatusLabel>(ui, "ts_Label_EventLog_Notificationsreceived").Text;
                        received = Program.Controller.EventLogListeners.Values.Single().Eventsreceived;

                        // Exit is expected to end Application.Run, remove the listeners and end
                        // the spool file.
                        Field<ToolStripMenuItem>(ui, "exitToolStripMenuItem").PerformClick();
                    };
                    Application.Run(ui);

                    Assert.Equal(message, listed);
                    Assert.Equal("1", counted);
                    Assert.Equal(1, received);
                    // No listener is expected to remain after Exit.
                    Assert.False(Program.Controller.HasEventLogListeners);
                }

                // The file is loaded only after the window is disposed; it parses only if the root
                // element was closed.
                var d = new XmlDocument();
                d.Load(file);
                Assert.Equal(message, d.SelectSingleNode("/entries/entry/Message").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DisabledAndDisposedListenersHandNothingOn()
        {
            // Registers the source first, so the entry written below is the only one the listeners
            // can receive.
            WriteEvent();
            using (var enabled = new ListenerController())
            using (var disabled = new ListenerController())
            using (var disposed = new ListenerController())
            {
                var heard = Collect(enabled);
                var heardDisabled = Collect(disabled);
                var heardDisposed = Collect(disposed);
                enabled.AddEventLogListener("Application", ".", true);
                // The disabled controller gets its listener with the enabled flag false.
                disabled.AddEventLogListener("Application", ".", false);
                disposed.AddEventLogListener("Application", ".", true);
                // Disposed right after its listener is added; it should neither hear the entry nor
                // keep the listener.
                disposed.Dispose();

                string message = WriteEvent();
                // Waits for the enabled controller to receive the entry.
                WaitFor(() => heard.Any(e => e.Message == message));
                // The extra second gives late deliveries to the other two controllers time to
                // arrive before they are checked for emptiness.
                Thread.Sleep(1000);

                // Only the entry written after the listener started is expected, not the one
                // written at the start of the test.
                Assert.Single(heard);
                Assert.Empty(heardDisabled);
                Assert.Empty(heardDisposed);
                Assert.False(disposed.HasEventLogListeners);
            }
        }

        [Fact]
        public void AnUnknownLogIsRefusedAndARepeatedOneKept()
        {
            WriteEvent();
            using (var c = new ListenerController())
            {
                // An unknown log name throws and leaves no listener behind.
                Assert.Throws<AddEVentLogListenerFailedException>(() => c.AddEventLogListener("NoSuchLog", ".", true));
                Assert.False(c.HasEventLogListeners);

                c.AddEventLogListener("Application", ".", true);
                EventLogListenerThread first = c.EventLogListeners.Values.Single();
                // Adding the same log on the same machine again keeps the existing listener thread
                // instead of replacing it.
                c.AddEventLogListener("Application", ".", true);
                Assert.Same(first, c.EventLogListeners.Values.Single());
            }
        }

        [Fact]
        public void ASavedConfigurationIsRestoredAsListeners()
        {
            WriteEvent();
            using (var saved = new ListenerController())
            using (var loaded = new ListenerController())
            {
                saved.AddEventLogListener("Application", ".", true);

                // Only the Application log exists in the local event log folder; the others are skipped.
                loaded.AddMonitoring(saved.CurrentConfig);

                // Listener keys combine machine and log as "machine\log", here ".\Application".
                Assert.Equal(new[] { ".\\Application" }, loaded.EventLogListeners.Keys.ToArray());
                Assert.Equal(new[] { "." }, loaded.Machines.ToArray());
            }
        }

        [Fact]
        public void LoadingTheConfigurationInTheWindowRestoresItsMachinesAsListeners()
        {
            WriteEvent();
            // A configuration naming only the local machine for event logs, put into settings
            // where the window's Load menu item reads it.
            var config = new MonitoredMachineCollecton();
            config.Add(".", ListenerController.EntryWrittenEventArgs.EntryType.EventLog);
            Properties.Settings.Default.Monitored = config;
            try
            {
                using (frmControllerUI ui = Program.CreateMainWindow())
                {
                    Field<ToolStripMenuItem>(ui, "mnu_File_Configuration_Load").PerformClick();

                    // Loading is expected to add the existing Application log's listener and
                    // enable the Pause and spool buttons.
                    Assert.Equal(new[] { ".\\Application" }, Program.Controller.EventLogListeners.Keys.ToArray());
                    Assert.True(Field<ToolStripButton>(ui, "tsb_EnableRefresh").Enabled);
                    Assert.True(Field<ToolStripButton>(ui, "tsb_OutputToLogfile").Enabled);
                    Program.Quit(false);
                }
            }
            finally
            {
                // Cleared so later tests start without a saved configuration.
                Properties.Settings.Default.Monitored = null;
            }
        }

        [Fact]
        public void ALineAppendedToALogFileArrivesAsAParsedEntry()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // Written before the listener starts with a header and one old line; the old line must
            // not be reported, since the later Single check allows only one entry.
            string file = Path.Combine(dir, "WEB01-20261213-1000.log");
            File.WriteAllText(file, "Timestamp              \tProcess\tTID\tArea\tCategory\tEventID\tLevel\tMessage\tCorrelation\r\n"
                + "12/13/2026 09:59:00.00 \tw3wp.exe (0x0A10)\t0x0B2C\tWindows SharePoint Services\tTimer\t5uuf\tMedium\told line\t\r\n");
            try
            {
                using (var c = new ListenerController())
                {
                    var heard = new List<ULSLogEntry>();
                    c.LogFileEntryWritten += e => { lock (heard) heard.Add(e); };
                    c.AddLogFileListener(dir, ".", true);

                    // Three pieces are appended: a line that is not tab separated, one complete
                    // entry whose timestamp ends in "*" and whose message begins with "...", and
                    // an entry cut off after its process column.
                    File.AppendAllText(file, "not a ULS line\r\n"
                        + "12/13/2026 10:00:01.25*\tw3wp.exe (0x0A10)\t0x0B2C\tWindows SharePoint Services\tGeneral\t8e2s\tHigh\t...continued message\t1c2d\r\n"
                        + "12/13/2026 10:00:02.00 \tOWSTIMER.EXE");
                    // Waits for the first arrival, then gives another half second for any wrong
                    // extra entry to show up before Single is checked.
                    WaitFor(() => heard.Count > 0);
                    Thread.Sleep(500);

                    ULSLogEntry e = heard.Single();
                    // The fraction ".25" is expected as 250 milliseconds, with the "*" after the
                    // timestamp left out of the value.
                    Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 1, 250), e.Timestamp);
                    Assert.Equal("w3wp.exe (0x0A10)", e.Process);
                    Assert.Equal("0x0B2C", e.Thread);
                    Assert.Equal("Windows SharePoint Services", e.Area);
                    Assert.Equal("General", e.Category);
                    Assert.Equal("8e2s", e.EventID);
                    Assert.Equal("High", e.Level);
                    Assert.Equal("...continued message", e.Message);
                    Assert.Equal("1c2d", e.Correlation);
                    // MachineName comes from the machine passed to AddLogFileListener, not from
                    // the host part of the file name.
                    Assert.Equal(".", e.MachineName);
                    // One event is raised for the one complete line; the non-matching line and the
                    // unfinished one raise none.
                    Assert.Equal(1, c.FileLogEventsRaised);

                    // The line left unfinished arrives once it is complete.
                    File.AppendAllText(file, "\t0x0C00\tWindows SharePoint Services\tTimer\t6fa1\tVerbose\tdone\t\r\n");
                    // Only the second entry is awaited; the count of 2 shows the completed line is
                    // counted once, not again for the part seen earlier.
                    WaitFor(() => heard.Count > 1);
                    Assert.Equal("done", heard.Last().Message);
                    Assert.Equal(2, c.FileSystemListeners.Single().Eventsreceived);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AFolderWatchedFromTheManualDirectoryWatcherIsCountedAndEnablesPauseAndSpool()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                // The menu click opens the directory manager modally and blocks until it closes; a
                // WinForms timer still ticks inside that modal loop.
                using (frmControllerUI ui = Program.CreateMainWindow())
                using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Answers the modal dialog from inside its message loop.
                    answer.Tick += delegate
                    {
                        // ToList copies the open forms, because clicking OK closes the dialog and
                        // changes Application.OpenForms during the loop.
                        foreach (frmLogFileDirectoryManager f in Application.OpenForms.OfType<frmLogFileDirectoryManager>().ToList())
                        {
                            // Stopped at once so later ticks do not touch the dialog while it is
                            // closing.
                            answer.Stop();
                            f.tbPath.Text = dir;
                            f.btnOK.PerformClick();
                        }
                    };
                    answer.Start();
                    Field<ToolStripMenuItem>(ui, "manualDirectoryWatcherToolStripMenuItem").PerformClick();

                    // The status bar counts one monitored folder after OK.
                    Assert.Equal("1", Field<ToolStripStatusLabel>(ui, "ts_Label_LogFiles_Monitored").Text);
                    Assert.True(Field<ToolStripButton>(ui, "tsb_EnableRefresh").Enabled);
                    Program.Quit(false);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheListsFindBoxGroupsTheMatchesAndGoesWithTheWindow()
        {
            // Declared outside the using block so its disposal can be checked after the window is
            // gone.
            ToolStripTextBox box;
            using (frmControllerUI ui = Program.CreateMainWindow())
            {
                ui.Show();
                var list = Field<ListBase>(Field<UnifiedSharePointList>(ui, "spEventList"), "listBase1");
                ui.AddEntry(new EventLogEntryData { Message = "alpha one", Source = "s", Category = "(0)", MachineName = ".", UserName = "" });
                ui.AddEntry(new EventLogEntryData { Message = "beta", Source = "s", Category = "(0)", MachineName = ".", UserName = "" });
                box = Field<ToolStripTextBox>(list, "ts_tb_Regex");
                // The regex find item is expected to sit in the find menu's drop-down.
                Assert.Contains(Field<ToolStripMenuItem>(list, "findUsingRegexToolStripMenuItem"), Field<ToolStripMenuItem>(list, "find_ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());

                // Setting the text filters at once: entries that match go into a group named
                // "Matched", and "alph" matches only "alpha one".
                box.Text = "alph";
                Assert.Equal(new[] { "alpha one" }, list.Groups["Matched"].Items.Cast<ListViewItem>().Select(i => ((EventLogEntryData)i.Tag).Message).ToArray());
                // Clearing the pattern removes every group from the list.
                box.Text = "";
                Assert.Empty(list.Groups);
                Program.Quit(false);
            }
            // Disposed with the window, not left to Mono's finalizer, which crashes on a shown box.
            Assert.True(box.IsDisposed);
        }

        [Fact]
        public void AMissingFolderIsRefused()
        {
            using (var c = new ListenerController())
            {
                // A folder path that does not exist throws and adds no file-system listener.
                Assert.Throws<ListenerContollerException>(() => c.AddLogFileListener(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
                Assert.False(c.HasFileSystemListeners);
            }
        }

        [Fact]
        public void AnotherMachinesFolderIsWatchedThroughItsShareNotHere()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                using (var c = new ListenerController())
                {
                    // WEB01's share of the folder can't be reached from here; this machine's folder is not taken instead.
                    Assert.Throws<ListenerContollerException>(() => c.AddLogFileListener(dir, "WEB01", true));
                    Assert.False(c.HasFileSystemListeners);

                    // For the local machine the folder is taken as given, stored as its full path.
                    c.AddLogFileListener(dir, ".", true);
                    Assert.Equal(new DirectoryInfo(dir).FullName, c.FileSystemListeners.Single().Path);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SpooledEntriesFormOneWellFormedDocument()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The writer is used directly, following the same start sequence as Spool.
                var writer = new XMLEventLogWriter(file);
                writer.WriteStartDocument();
                writer.WriteStartElement("entries");
                // The "<" in the message must be escaped for the file to load.
                writer.WriteEntry(new EventLogEntryData { Source = "src", Message = "a < b", EntryType = EventLogEntryType.Error });
                // A ULS entry parsed from one tab-separated line, with WEB01 as its machine.
                writer.WriteEntry(ULSLogEntry.Parse("12/13/2026 10:00:01.25 \tp\tt\tarea\tcat\tid\tHigh\tuls message\t", "WEB01"));
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                var d = new XmlDocument();
                d.Load(file);
                // Each entry element carries a type attribute, "EventLog" or "ULSLog", which tells
                // the two kinds apart in one document.
                Assert.Equal("a < b", d.SelectSingleNode("/entries/entry[@type='EventLog']/Message").InnerText);
                Assert.Equal("Error", d.SelectSingleNode("/entries/entry[@type='EventLog']/EntryType").InnerText);
                Assert.Equal("uls message", d.SelectSingleNode("/entries/entry[@type='ULSLog']/Message").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
