/*
 * The main window of the log watcher: listener threads hand it event log and ULS log entries, it
 * moves each one onto the UI thread, shows it in spEventList and, while spooling is on, writes it
 * to an XML file. Menu and toolbar handlers open dialogs that register listeners with the
 * controller. They then refresh the status strip, enable Start and Spool, and turn list output on.
 * Two flags, _updateList and _updateLogFile, decide where an entry goes. The XML writer opens on
 * the first Spool and is closed by Exit or by closing the form. SetController must run before
 * entries arrive, because AddEntry and the status helpers read _controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.ULSLog;
using LiveEventLogListener.Logging;
using LiveEventLogListener.XML;

using LiveEventLogListener.Plugins;

using LiveEventLogListener.Configuration;


using System.Reflection;
using LiveEventLogListener.Listeners.FileSystem;
using LiveEventLogListener.UI.Helpers;

using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;




using LiveEventLogListener.SharePoint.Logging.EventLogParser.UI;
using System.ComponentModel.Design;
using LiveEventLogListener.UI.Contols;
using LiveEventLogListener.SharePoint.UI;
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.Plugins.Core;
using System.Security.Cryptography.X509Certificates;

namespace LiveEventLogListener.UI
{
    public partial class frmControllerUI : Form 
    {

        /// <summary>
        /// Paths handed to Process.Start by the "12 Hive" and "Logs Directory" buttons, whose
        /// toolbar starts hidden in the designer.
        /// </summary>
        string SharePoint_LOGS_DIRCTORY = "";
        string SharePoint_12_HIVE = "";
        /// <summary>
        /// While true, auto-hiding to the tray on minimize also shows a balloon tip explaining
        /// where the window went.
        /// </summary>
        bool SHOW_BALLON_HELP_TIPS = true; 

        #region "Fields"

        /// <summary>
        /// Prefix for the method names passed to the application log's FunctionBegin, FunctionEnd
        /// and WriteEntry traces.
        /// </summary>
        private const string COMPONENT_NAME = "UI.frmControllerUI.";


        /// <summary>
        /// Shared application logger read from Program when the form is built;
        /// applicationLogToolStripMenuItem_Click casts it to Log to show or hide its window.
        /// </summary>
        private LiveEventLogListener.Logging.ILogger _log = LiveEventLogListener.Program.ApplicationLog;

        /// <summary>
        /// Event log chooser kept for the form's lifetime, so tsb_Filters_Click shows the same
        /// instance each time; Dispose releases it.
        /// </summary>
        private readonly frmSourceSelectorDialogue _selector = new frmSourceSelectorDialogue();
        /// <summary>
        /// Set by SetController; read for the status counters, the hover summaries and the listener
        /// collections, and used to add listeners from the wizards.
        /// </summary>
        private Listeners.ListenerController _controller;

        /// <summary>
        /// Gates adding entries to spEventList and follows tsb_EnableRefresh.Checked through
        /// tsb_EnableRefresh_Click; the two are first brought into step when a source dialog calls
        /// toggleListOutput(true).
        /// </summary>
        private bool _updateList = true;
        /// <summary>
        /// Created on the first Spool and then kept open. Pausing the spool does not close it. Exit,
        /// or closing the window, writes the closing tags and closes it.
        /// </summary>
        private XMLEventLogWriter _xmlEventLog;
        
        /// <summary>
        /// Gates writing event log entries to _xmlEventLog; it is copied from the Spool button in
        /// toggleLogFileOutput and cleared when spooling is stopped or the save dialog is
        /// cancelled.
        /// </summary>
        private bool _updateLogFile = false;
        /// <summary>
        /// Path chosen in the save dialog on the first Spool; the writer is created on this path.
        /// </summary>
        private string _logFileName = null;

        
        #endregion  

        #region "DELGATES"

        


        /// <summary>
        /// Public invoker slots; p_InitDelegates does not bind these three.
        /// </summary>
        public MethodInvoker ClearDelegate;
        public MethodInvoker BeginUpdateDelegate;
        public MethodInvoker EndUpdateDelegate;



        /// <summary>
        /// Delegate types whose signatures match the two AddEntry overloads, so Control.Invoke can
        /// call the matching overload on the UI thread.
        /// </summary>
        public delegate void AddEventLogEntry(EventLogEntryData e);
        /// <summary>
        /// Bound in p_InitDelegates; AddEntry(EventLogEntryData) invokes it when called from a
        /// non-UI thread.
        /// </summary>
        public AddEventLogEntry InvokeAdd_EventLog;

        public delegate void AddULSLogEntry(ULSLogEntry e);
        /// <summary>
        /// Bound in p_InitDelegates; AddEntry(ULSLogEntry) builds its own delegate when marshalling
        /// instead of using this field.
        /// </summary>
        public AddULSLogEntry InvokeAdd_ULSLog;
        #endregion

        #region "Form Init"

        /// <summary>
        /// Builds the designer controls, then binds the invoke delegates, so that listener threads
        /// can pass entries in through AddEntry.
        /// </summary>
        public frmControllerUI()
        {
            InitializeComponent();
            // Mono sizes the top panel for one row of strips, which hides the activity toolbar's
            // second row; the panel is kept tall enough for it.
            this.toolStripContainer1.TopToolStripPanel.MinimumSize = new Size(0, this.toolStrip_Activity.Bottom);

            p_InitDelegates();
        }


        /// <summary>
        /// Both fields point at AddEntry; the compiler picks the overload whose parameter type
        /// matches each delegate type.
        /// </summary>
        private void p_InitDelegates()
        {
            InvokeAdd_EventLog = new AddEventLogEntry(AddEntry);
            InvokeAdd_ULSLog = new AddULSLogEntry(AddEntry);
        }

        /// <summary>
        /// Forwards to spEventList so a caller can batch many adds under one repaint; it should be
        /// paired with EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            spEventList.BeginUpdate();
        }

        /// <summary>
        /// Ends a batch begun with BeginUpdate and lets the list repaint.
        /// </summary>
        public void EndUpdate()
        {
            spEventList.EndUpdate();
        }
        #endregion

        #region "Member functions"




        /// <summary>
        /// Enables or disables Start and Spool together; both start disabled in the designer until
        /// a dialog has added listeners.
        /// </summary>
        void toggleRefreshButtonEnableState(bool state)
        {
            this.tsb_EnableRefresh.Enabled = state;
            this.tsb_OutputToLogfile.Enabled = state;
        }


        /// <summary>
        /// Sets the Start button's check, then replays its click handler with null arguments so
        /// _updateList and the button's text and icon follow; the handler does not read its
        /// arguments.
        /// </summary>
        void toggleListOutput(bool state)
        {
            this.tsb_EnableRefresh.Checked = state;

            this.tsb_EnableRefresh_Click(null, null);
        }

      

        /// <summary>
        /// Runs when Spool is switched on. _updateLogFile takes the button's state. Only the first
        /// call, while no writer exists, asks for a file, creates the writer and opens the
        /// document; later Spool clicks keep writing to the same open file.
        /// </summary>
        void toggleLogFileOutput()
        {
            this._updateLogFile = this.tsb_OutputToLogfile.Checked;

            if (null == this._xmlEventLog)
            {

                if (DialogResult.OK == this.saveFileDialog1.ShowDialog())
                {
                    this._logFileName = this.saveFileDialog1.FileName;

                    this._xmlEventLog = new XMLEventLogWriter(this._logFileName);
                    this._xmlEventLog.WriteStartDocument();
                    // The "entries" root stays open until Exit or FormClosing writes the end
                    // element and end document.
                    this._xmlEventLog.WriteStartElement("entries");

                }
                else
                { 
                    // Cancelling the dialog clears both the flag and the button, so no entry tries
                    // to use a writer that was never created.
                    this._updateLogFile = false;
                    this.tsb_OutputToLogfile.Checked = false;
                }

                
            }
            else
            {
            }
        }

        /// <summary>
        /// Must be called before any entry, status refresh or summary reaches the controller.
        /// </summary>
        public void SetController(Listeners.ListenerController c)
        {
            _controller = c;
        }

        /// <summary>
        /// Flashes the window through FlashWindowHelper and tints the background; timer_Flash fires
        /// after its 1000 ms interval and restores the normal colour.
        /// </summary>
        void FlashForm(Color c, int count)
        {
            
            FlashWindowHelper.FlashWindowEx(this);
            this.BackColor = c;

            this.timer_Flash.Start();

       

        }


        /// <summary>
        /// Entry point for event log entries from any thread. On a listener thread it calls Invoke
        /// with InvokeAdd_EventLog, which runs this same method again on the UI thread, where
        /// InvokeRequired is false. There the entry goes to the list if _updateList is set and to
        /// the XML file if _updateLogFile is set, and then the notification counter is refreshed.
        /// Exceptions are written to the application log and not rethrown.
        /// </summary>
        public void AddEntry(EventLogEntryData e)
        {
            this._log.FunctionBegin(COMPONENT_NAME + "AddEntry(EventLogEntry)");
          
            try
            {
                if (this.InvokeRequired)
                {
                    this._log.WriteEntry(COMPONENT_NAME + "AddEntry(EventLogEntry).Invoke Required");
                    // Invoke is synchronous, so the listener thread waits until the UI thread has
                    // listed and spooled this entry.
                    this.Invoke(this.InvokeAdd_EventLog, e);
                }
                else
                {
                    this._log.WriteEntry(COMPONENT_NAME + "AddEntry(EventLogEntry).Invoke NOT Required");
                    if (this._updateList)
                    {
                   
               


                        this.spEventList.Add(e);
                    }
                    if (this._updateLogFile)
                    { 
                        
                        //write log entry
                        this._xmlEventLog.WriteEntry(e);
                    }

                    // The label shows the controller's running total rather than a count kept by
                    // the form.
                    this.ts_Label_EventLog_Notificationsreceived.Text = this._controller.EventLogEventsRaised.ToString();
                }
            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
            finally
            { 
                this._log.FunctionEnd(COMPONENT_NAME + "AddEntry(EventLogEntry)");
            }
        }


        /// <summary>
        /// Does the same as the event log overload for ULS entries, with three differences: it
        /// marshals through a new AddULSLogEntry, it tests the Spool button's Checked state instead
        /// of _updateLogFile, and it refreshes the file system counter.
        /// </summary>
        public void AddEntry(ULSLogEntry e)
        {
            

            this._log.FunctionBegin(COMPONENT_NAME + "AddEntry(ULSLogEntry)");
          
            try
            {
                if (this.InvokeRequired)
                {
                    this._log.WriteEntry(COMPONENT_NAME + "AddEntry(ULSLogEntry).Invoke Required");

                    this.Invoke(new AddULSLogEntry(AddEntry), e);
                }
                else
                {
                    this._log.WriteEntry(COMPONENT_NAME + "AddEntry(ULSLogEntry).Invoke NOT Required");
                    if (this._updateList)
                    {

                        this.spEventList.Add(e);
                    }

                    if (this.tsb_OutputToLogfile.Checked)
                    { 
                        
                        //write log entry
                        this._xmlEventLog.WriteEntry(e);
                    }

                    this.ts_Label_LogFile_Eventsreceived.Text = this._controller.FileLogEventsRaised.ToString();
                }
            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
            finally
            {
                this._log.FunctionEnd(COMPONENT_NAME + "AddEntry(ULSLogEntry)");
            }

           
        }
        #endregion


        #region "Update GUI updates"

        /// <summary>
        /// Builds one line per machine in the controller's current configuration, for example "Name
        /// \tSRV1,\t Type \t" followed by the type. Off the UI thread it calls itself through
        /// Invoke and returns that string; after an error it logs it and returns an empty string.
        /// </summary>
        string generateMachineSummary()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    return (string)this.Invoke(new generateMachineSummaryDelegate(generateMachineSummary));
                }

                StringBuilder sb = new StringBuilder();

                foreach (MonitoredMachine machine in _controller.CurrentConfig)
                { 
                    sb.AppendFormat("Name \t{0},\t Type \t{1}",machine.Name,machine.type);
                    sb.AppendLine();
                }

                return sb.ToString();
            }
            catch (Exception ex)
            { 
                _log.WriteEntry(ex);
            }

            return "";
        }

        /// <summary>
        /// One line per event log listener thread, giving the machine name and events received. It
        /// returns an empty string when there are no listeners or when an error is logged.
        /// </summary>
        string generateEventLogListnersSummary()
        { 
           
            try
            {
                if (this._controller.HasEventLogListeners)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (EventLogListenerThread t in this._controller.EventLogListeners.Values)
                    {
                        sb.AppendFormat("Machine: \t {0} \t Events Received: \t {1}", t.MachineName, t.Eventsreceived);
                        sb.AppendLine();
                    }

                    return sb.ToString();
                }

                return "";
            }
            catch (Exception ex)
            { 
                _log.WriteEntry(ex);
            }

            return "";
        }

        /// <summary>
        /// Same line format as the event log summary, built over the file system listener threads.
        /// </summary>
        string generateFileSystemListenersSummary()
        {
            try
            {
                if (this._controller.HasFileSystemListeners)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (FileSystemListenerThread t in this._controller.FileSystemListeners)
                    {
                        sb.AppendFormat("Machine: \t {0} \t Events Received: \t {1}", t.MachineName, t.Eventsreceived);
                        sb.AppendLine();
                    }

                    return sb.ToString();
                }

                return "";
            }
            catch (Exception ex)
            {
                _log.WriteEntry(ex);
            }

            return "";
        }

        /// <summary>
        /// Text for the tray balloon, for example "Monitoring 3 Event Logs \n 120 Message Received
        /// \n UI Output True \n Disk Output False\n"; the two flags print as True or False.
        /// </summary>
        string GenerateStatusText()
        {
            return string.Format("Monitoring {0} Event Logs \n {1} Message Received \n UI Output {2} \n Disk Output {3}\n", this._controller.EventLogListeners.Count, this._controller.EventLogEventsRaised, this._updateList, this._updateLogFile);
        }

        /// <summary>
        /// Return-typed delegate so generateMachineSummary can pass its string back through Invoke.
        /// </summary>
        delegate string generateMachineSummaryDelegate();

        /// <summary>
        /// Reads five counters from the controller into the status labels; off the UI thread it
        /// calls itself through Invoke and waits for the result.
        /// </summary>
        void updateStatusStrip()
        {
            if (this.InvokeRequired)
            {

                this.Invoke(new MethodInvoker(updateStatusStrip));


            }
            else
            {
                ts_Label_MachinesMonitored.Text =  this._controller.Machines.Count.ToString();
                ts_Label_EventLog_Monitored.Text = this._controller.EventLogListeners.Count.ToString();
                ts_Label_EventLog_Notificationsreceived.Text = this._controller.EventLogEventsRaised.ToString();
                ts_Label_LogFile_Eventsreceived.Text = this._controller.FileLogEventsRaised.ToString();
                ts_Label_LogFiles_Monitored.Text = this._controller.FileSystemListeners.Count.ToString();
            }
        }

        #endregion

        #region "Event Handlers"


        /// <summary>
        /// Disposes the long-lived selector dialog before the form's own resources.
        /// </summary>
        void Dispose()
        {
            this._selector.Dispose(); 
            base.Dispose();

        }
        /// <summary>
        /// Handler for the Test menu, which the designer hides; it writes a sample Information
        /// entry under the "LiveEventLogListener" source.
        /// </summary>
        private void applicationEventLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EventLog.WriteEntry("LiveEventLogListener", "test message", EventLogEntryType.Information);   
            
        }

        /// <summary>
        /// If a spool file was opened, this closes the root element and the document, flushes and
        /// closes it. Program.Quit(true) sits in finally, so the application still quits if closing
        /// the writer throws.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != _xmlEventLog)
                {


                    _xmlEventLog.WriteEndElement();
                    _xmlEventLog.WriteEndDocument();

                    _xmlEventLog.Flush();

                    _xmlEventLog.Close();
                }
                else
                {
                    
                }
            }
            finally
            {
                Program.Quit(true);
            }
        }
        #endregion

        private void tsb_The_12_Hive_Click(object sender, EventArgs e)
        {

            // Process.Start on a folder path opens it in the shell.
            Process.Start(this.SharePoint_12_HIVE);
        }

        private void tsb_SharePoint_Logs_directory_Click(object sender, EventArgs e)
        {

            Process.Start(this.SharePoint_LOGS_DIRCTORY);
        }

        /// <summary>
        /// CheckOnClick has already flipped the button before this runs, so Checked holds the new
        /// state.
        /// </summary>
        private void tsb_EnableRefresh_Click(object sender, EventArgs e)
        {
            this._updateList = this.tsb_EnableRefresh.Checked;

            this.p_toggle_tsb_EnableRefreshState();
        }

        /// <summary>
        /// The button names the next action: Pause while the list is updating, Resume while it is
        /// paused.
        /// </summary>
        private void p_toggle_tsb_EnableRefreshState()
        {
            if (this._updateList)
            {
                this.tsb_EnableRefresh.Image = LiveEventLogListener.Properties.Resources.media_pause;
                this.tsb_EnableRefresh.Text = "Pause";
                
            }
            else
            {
                this.tsb_EnableRefresh.Image = LiveEventLogListener.Properties.Resources.media_play_green;
                this.tsb_EnableRefresh.Text = "Resume";
 
            }
        }
        /// <summary>
        /// After OK, adds a listener through Program.Controller for each checked log on that log's
        /// machine. It then refreshes the counters, turns list output on and enables Start and
        /// Spool. Cancel changes nothing, and errors are logged.
        /// </summary>
        private void tsb_Filters_Click(object sender, EventArgs e)
        {
            try
            {
                if ( DialogResult.OK == this._selector.ShowDialog(this))
                {
                    foreach (System.Diagnostics.EventLog log in this._selector.CheckedEventLogs)
                    {
                        Program.Controller.AddEventLogListener(log.Log, log.MachineName,true);
                    }
                    
                    //update status - show number of machines being monitored etc

                    this.updateStatusStrip();

                    this.toggleListOutput(true);

                    

                    this.toggleRefreshButtonEnableState(true);
                }
                
            }
            catch (Exception ex)
            { 
                this._log.WriteEntry(ex);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox1 ab = new AboutBox1())
            { 
                ab.ShowDialog();
            }
        }

        private void tsb_AutoInternetLookup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Spool has no CheckOnClick, so this handler sets Checked itself. Switching off asks
        /// first, and No leaves spooling on. Switching on sets Checked before toggleLogFileOutput
        /// so that method copies true into _updateLogFile, and it may reset both if the save dialog
        /// is cancelled. The label is refreshed last so it shows the final state.
        /// </summary>
        private void tsb_OutputToLogfile_Click(object sender, EventArgs e)
        {
            if (this.tsb_OutputToLogfile.Checked)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you wish to stop logging to disk", "Disk Logging", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this._updateLogFile = false;
                    this.tsb_OutputToLogfile.Checked = false;
                }
                
            }
            else 
            {
                this.tsb_OutputToLogfile.Checked = true; 
                this.toggleLogFileOutput();
            }

            this.p_toggle_tsb_OutputToLogFileState();
          
        }


        /// <summary>
        /// While spooling the button reads Pause with the remove-disk icon; otherwise it reads
        /// Spool with the add-disk icon.
        /// </summary>
        private void p_toggle_tsb_OutputToLogFileState()
        {
            if (this.tsb_OutputToLogfile.Checked)
            {
                this.tsb_OutputToLogfile.Text = "Pause";
                this.tsb_OutputToLogfile.Image = LiveEventLogListener.Properties.Resources.disk_blue_delete;
            }
            else
            {
                this.tsb_OutputToLogfile.Text = "Spool";
                this.tsb_OutputToLogfile.Image = LiveEventLogListener.Properties.Resources.disk_blue_add;

 
            }
        }

        /// <summary>
        /// Gives the shared ActiveListeners window the controller's current listener collections
        /// and shows it without blocking; each click reuses the same window. Clicking the event log
        /// count label also lands here.
        /// </summary>
        private void activeListenersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this._listeners.EventLogItems = this._controller.EventLogListeners;
                this._listeners.FileSystemItems = this._controller.FileSystemListeners;

                this._listeners.Show();
                             
            }
            catch(Exception ex)
            {
                this._log.WriteEntry(ex);
            }
          
        }

        /// <summary>
        /// One ActiveListeners window lives as long as the form and is refilled on each show.
        /// </summary>
        private readonly ActiveListeners _listeners = new ActiveListeners();

        private void uLSLogFileParserToolStripMenuItem_Click(object sender, EventArgs e)
        {
           

            new ULSLogFileViewer().Show();
        }

        /// <summary>
        /// The wizard is modal and disposed afterwards. On OK it clears the existing event log
        /// listeners, then for each checked server adds Application and System listeners with true,
        /// a Security listener with false, and a ULS log file listener. An error on one server is
        /// logged and the loop moves to the next. The status strip is refreshed once, after all
        /// servers.
        /// </summary>
        private void SharePointTopologyDiscoveryWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var wiz = new SharePointDiscoveryWizard())
                {
                    if (DialogResult.OK == wiz.ShowDialog())
                    {
                        //Clear the system
                        this._controller.EventLogListeners.Clear();

                        //the user has selected some machines to monitor
                        //so ask the controller to add them to the list
                        foreach (SPServer server  in wiz.CheckedServers)
                        {
                            var name = server.Name;
                            this._log.WriteEntry("Attempting to Add Listeners to share point server {0}", name);
                            
                            try
                            {
                                string logLocation;

                                _controller.AddEventLogListener("Application", name, true);
                                this._log.WriteEntry("Added Application Log Listener");

                                _controller.AddEventLogListener("Security", name, false);
                                this._log.WriteEntry("Added Security Log Listener with status disabled");

                                _controller.AddEventLogListener("System", name,true);
                                this._log.WriteEntry("Added System Log Listener");

                                    // getLogLocation takes no server argument, so every server is
                                    // paired with the same path.
                                    logLocation = Listeners.ULSLog.ULSLogHelper.getLogLocation();

                                   this._controller.AddLogFileListener(logLocation,name,true);
                                    this._log.WriteEntry("Added ULS Log Listener");                     

                                    // Reached only when all four listeners for this server were
                                    // added without an exception.
                                    this.toggleRefreshButtonEnableState(true);
                                    this.toggleListOutput(true);

                            }
                            catch (Exception Ex)
                            { 
                                this._log.WriteEntry(Ex);
                            }
                        }

                        this.updateStatusStrip();
                    }
                }
                
            }
            catch (Exception Ex)
            {
                this._log.WriteEntry(Ex);
            }

           
        }

        /// <summary>
        /// Handler for a toolbar button the designer hides; it adds a log file listener for the
        /// chosen folder through the one-argument overload.
        /// </summary>
        private void DirectoryMonitorChooser_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog())
                {
                    string name = this.folderBrowserDialog1.SelectedPath;

                    this._controller.AddLogFileListener(name);                    
                }
                
            }
            catch (Exception ex)
            { 
                this._log.WriteEntry(ex);
            }
        }

        /// <summary>
        /// On OK it refreshes the counters and turns on the buttons and list output, as the other
        /// source dialogs do.
        /// </summary>
        private void manualDirectoryWatcherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {


                using (var m = new frmLogFileDirectoryManager())
                {
                    if ( DialogResult.OK ==m.ShowDialog  ())
                    { 
                        this.updateStatusStrip();
                        this.toggleRefreshButtonEnableState(true);
                        this.toggleListOutput(true);
                    }
                    

                }

            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
        }



        /// <summary>
        /// Double-click only restores the window state; MouseClick is what calls Show after
        /// auto-hide.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Shows the status summary in a balloon with a 1000 ms timeout.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            this.notifyIcon1.ShowBalloonTip(1000, "Status", this.GenerateStatusText(), ToolTipIcon.Info);
        }

        /// <summary>
        /// Reads the Monitored setting; a null or empty collection does nothing. Otherwise the
        /// controller adds the machines and the UI is enabled as after any other source dialog.
        /// Errors are logged.
        /// </summary>
        private void mnu_File_Configuration_Load_Click(object sender, EventArgs e)
        {
            try
            {
                MonitoredMachineCollecton c = LiveEventLogListener.Properties.Settings.Default.Monitored;

                if ( null != c && c.Count > 0)
                {
                    this._controller.AddMonitoring(c);
                    this.updateStatusStrip();
                    this.toggleRefreshButtonEnableState(true);
                    this.toggleListOutput(true);
                }
            }
            catch (Exception ex)
            { 
                this._log.WriteEntry(ex);
            }


        }

        /// <summary>
        /// Writes the controller's CurrentConfig into the same Monitored setting that Load reads,
        /// then persists the settings.
        /// </summary>
        private void mnu_File_Configuration_Save_Click(object sender, EventArgs e)
        {
            LiveEventLogListener.Properties.Settings.Default.Monitored = this._controller.CurrentConfig;
            LiveEventLogListener.Properties.Settings.Default.Save();
        }

        private void ts_Label_EventLog_Monitored_Click(object sender, EventArgs e)
        {
            this.activeListenersToolStripMenuItem_Click(sender, e);
        }

        private void tb_btn_Clear_Click(object sender, EventArgs e)
        {
            this.spEventList.Clear();
        }

        /// <summary>
        /// Each hover handler rebuilds its summary from the controller and shows it in toolTip1;
        /// the machine summary also serves the notifications and log file labels.
        /// </summary>
        private void ts_Label_MachinesMonitored_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(generateMachineSummary(), this, Control.MousePosition.X, Control.MousePosition.Y);

        }

        private void ts_Label_EventLog_Monitored_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(generateEventLogListnersSummary(), this, Control.MousePosition.X, Control.MousePosition.Y);

        }

        private void ts_Label_EventLog_Notificationsreceived_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(generateMachineSummary(), this, Control.MousePosition.X, Control.MousePosition.Y);

        }

        private void ts_Label_LogFile_Eventsreceived_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(generateFileSystemListenersSummary(), this, Control.MousePosition.X, Control.MousePosition.Y);

        }

        private void ts_Label_LogFiles_Monitored_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(generateMachineSummary(), this, Control.MousePosition.X, Control.MousePosition.Y);

        }

        private void codeGenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmCodeGen().Show();
        }

        /// <summary>
        /// Shows the Tag of the selected list item in the property grid.
        /// </summary>
        private void spEventList_OnItemSelected(object sender, UI.Contols.UnifiedSharePointList.ItemSelectedEventArgs e)
        {
            this.propertyGrid1.SelectedObject = e.SelectedItem.Tag;


            

        }

        private void wQLQueryBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmWQLQuery().Show();
        }

        private void xMLDocumentViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new frmXMLDocumentViewer().Show();
        }

        /// <summary>
        /// Shows in the same grid whatever object the list passes for display.
        /// </summary>
        private void spEventList_OnShowProperties(object sender, LiveEventLogListener.UI.Contols.ULSLogList.ShowPropertiesEventArgs e)
        {
            this.propertyGrid1.SelectedObject = e.PropertiesObject;
        }

        /// <summary>
        /// CheckOnClick means Checked is already the new state; if the logger is not a Log, the
        /// click has no effect.
        /// </summary>
        private void applicationLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Log l = _log as Log;

                if (null != l)
                {
                    l.UIVisible = this.applicationLogToolStripMenuItem.Checked;
                }
            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
           
        }

        private void tsm_Windows_SharePointEventLogParser_Click(object sender, EventArgs e)
        {
            new LiveEventLogListener.SharePoint.Logging.EventLogParser.UI.frmSharePointEventLogParser().Show();
        }

        private void ts_Windows_STSADMHelper_Click(object sender, EventArgs e)
        {
            new LiveEventLogListener.UI.frmSTSADMHelper().Show();
        }

        /// <summary>
        /// Opens the explorer on SPFarm.Local; any failure is logged instead of shown.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
              frmSharePointExplorer f = new UI.frmSharePointExplorer();
              f.SelectedObject = Microsoft.SharePoint.Administration.SPFarm.Local;
              f.Show();
            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
        }

        /// <summary>
        /// One-shot: the first tick restores the background and stops the timer, so each FlashForm
        /// call tints the form once.
        /// </summary>
        private void timer_Flash_Tick(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.Control;
            this.timer_Flash.Stop();
        }

        /// <summary>
        /// On minimize the window goes to the tray only while list output is paused; while the list
        /// is updating it stays on the taskbar.
        /// </summary>
        private void frmControllerUI_Resize(object sender, EventArgs e)
        {

            if (FormWindowState.Minimized == this.WindowState)
            {
                if (this.tsb_EnableRefresh.Checked)
                {
                    //do not auto hide
                }
                else
                {

                    this.Hide();

                    if (this.SHOW_BALLON_HELP_TIPS)
                    {
                        this.notifyIcon1.ShowBalloonTip(500, "Auto Hide Feature", "As the UI is not being updated SharePoint Logging Spy has placed itself into the System Tray - Click to restore the window", ToolTipIcon.Info);    
                    }
                }
               

            }
        }

        /// <summary>
        /// Show must come before restoring the state, because the minimize handler hid the window.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void splitContainer1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Asks only when Windows is shutting down, and answering No cancels the close. Other
        /// closes go ahead without asking. A close that goes ahead ends the spool file as Exit does
        /// (unless Exit already closed it).
        /// </summary>
        private void frmControllerUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Windows shutdown asks; answering No sets Cancel, and every other close reason
            // leaves Cancel as it came in.
            if (CloseReason.WindowsShutDown == e.CloseReason)
            {
                e.Cancel = DialogResult.No == MessageBox.Show("Exiting will stop disk logging?  Do you still want to exit the application", "SharePoint Logging Spy", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            { 
            }
            // The WriteState check means a writer that Exit already closed is left alone, and a
            // spool that was never started is skipped by the null test.
            if (!e.Cancel && null != _xmlEventLog && System.Xml.WriteState.Closed != _xmlEventLog.WriteState)
            {
                _xmlEventLog.WriteEndElement();
                _xmlEventLog.WriteEndDocument();
                _xmlEventLog.Close();
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Opens a file system explorer rooted at "c:\\".
            new frmFileSystemExplorer().Show("c:\\");

        }

        /// <summary>
        /// Handler for a hidden button; it reloads plugins from the chosen folder with the "*.*"
        /// pattern and reports how many are available afterwards.
        /// </summary>
        private void tsb_Plugins_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog1.Description = "Choose plugin location";

                if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog())
                {
                    PluginFactory.Reload(folderBrowserDialog1.SelectedPath,"*.*");
                    MessageBox.Show(string.Format ( "{0} plugins currently loaded", LiveEventLogListener.Plugins.Core.PluginFactory.AvailablePlugins.Count.ToString()));
                }
            }
            catch(Exception ex)
            {
                _log.WriteEntry(ex);
            }
        }

        /// <summary>
        /// Uses InitForLocalFarm instead of assigning SelectedObject as toolStripMenuItem2_Click
        /// does.
        /// </summary>
        private void farmExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmSharePointExplorer f = new UI.frmSharePointExplorer();
                f.InitForLocalFarm();

                f.Show();
            }
            catch (Exception ex)
            {
                this._log.WriteEntry(ex);
            }
        }

        /// <summary>
        /// The Discovery Wizard entry in the Topology dropdown reuses the Windows menu handler.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SharePointTopologyDiscoveryWizardToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The String Converter menu item, bound to F10, opens a Base64StringUtility window without
        /// blocking.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            new Base64StringUtility().Show();
        }
    }

}
