/*
 * Drives the main window that Program.CreateMainWindow builds: that it uses Program.Controller,
 * that AddEntry lists entries, that the Clear and Pause buttons act on the list, and that closing
 * the window finishes the spool file. Private fields and methods are reached by reflection by
 * name, and the spool is set up through ListenerTests.Spool. Each test calls Program.Quit(false)
 * before the window is disposed.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.UI;
using LiveEventLogListener.UI.Contols;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// The start: the main window as Program creates it, with its controller.
    /// </summary>
    public class MainWindowTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Counts the rows of the ListBase inside the window's unified list control.
        /// </summary>
        private static int ListCount(frmControllerUI ui)
        {
            return Field<ListBase>(Field<UnifiedSharePointList>(ui, "spEventList"), "listBase1").Items.Count;
        }

        private static EventLogEntryData Entry(string message)
        {
            // A minimal entry with only message, source and type set.
            return new EventLogEntryData { Message = message, Source = "MainWindowTests", EntryType = EventLogEntryType.Information };
        }

        [Fact]
        public void TheMainWindowListsEntriesAndItsClearAndPauseButtonsActOnTheList()
        {
            using (frmControllerUI ui = Program.CreateMainWindow())
            {
                // The window is expected to hold the same controller object Program exposes.
                Assert.Same(Program.Controller, Field<object>(ui, "_controller"));

                ui.AddEntry(Entry("first"));
                ui.AddEntry(Entry("second"));
                Assert.Equal(2, ListCount(ui));

                // Clear empties the list, so the count drops from 2 to 0.
                Field<ToolStripButton>(ui, "tb_btn_Clear").PerformClick();
                Assert.Equal(0, ListCount(ui));

                // Adding listeners turns list output on and enables Pause, as the Event Logs button does.
                typeof(frmControllerUI).GetMethod("toggleRefreshButtonEnableState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { true });
                typeof(frmControllerUI).GetMethod("toggleListOutput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { true });
                ToolStripButton pause = Field<ToolStripButton>(ui, "tsb_EnableRefresh");
                // With listeners on, the button offers "Pause".
                Assert.Equal("Pause", pause.Text);

                // While paused the button reads "Resume" and AddEntry leaves the list empty.
                pause.PerformClick();
                ui.AddEntry(Entry("while paused"));
                Assert.Equal("Resume", pause.Text);
                Assert.Equal(0, ListCount(ui));

                pause.PerformClick();
                ui.AddEntry(Entry("resumed"));
                // The entry added while paused is not listed afterwards either: the count is 1,
                // not 2.
                Assert.Equal(1, ListCount(ui));
                Program.Quit(false);
            }
        }

        [Fact]
        public void ClosingTheWindowEndsTheSpoolFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (frmControllerUI ui = Program.CreateMainWindow())
                {
                    // Spooling and closing run in Shown, inside Application.Run, so Close ends the
                    // message loop as a user's close would.
                    ui.Shown += delegate
                    {
                        ListenerTests.Spool(ui, file);
                        ui.AddEntry(Entry("spooled"));
                        ui.Close();
                    };
                    Application.Run(ui);
                    Program.Quit(false);
                }
                // The file parses only if closing the window wrote the end of the document.
                XmlDocument d = new XmlDocument();
                d.Load(file);
                Assert.Equal("spooled", d.SelectSingleNode("/entries/entry/Message").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
