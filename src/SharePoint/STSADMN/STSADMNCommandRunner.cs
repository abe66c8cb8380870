/*
 * Runs stsadm.exe as a child process with stdout and stderr redirected, and collects what it
 * prints. The static factories build a runner for either help text or an -o operation, and the
 * caller then calls ExecuteProcess. Stdout arrives line by line through the output event into one
 * shared result object, while stderr is read whole and synchronously. On exit, the Exited handler
 * waits for the end of output, records the exit code and time, and raises ProcessExited with that
 * same object. Dispose closes and releases the process.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using LiveEventLogListener.Sharepoint.STSADMN.Exceptions;

namespace LiveEventLogListener.Sharepoint.STSADMN
{
    public class STSADMNCommandRunner : IDisposable
    {
        #region static helpers

        /// <summary>
        /// Fixed install location, and CanStart checks that this file exists before any start is
        /// attempted.
        /// </summary>
        private static readonly string _pathToSTSADM = @"c:\Program Files\Common Files\Microsoft Shared\web server extensions\12\bin\stsadm.exe";
       
        private static string getSTSADMNCommandlineForCommand(string command)
        {
            // Concatenates with no separator; both factories pass an empty string, so the result
            // is just the executable path and the command goes into the arguments.
            return _pathToSTSADM + command;
        }

        public static STSADMNCommandRunner GetHelpForCommand(string command)
        {
            // Help runs with visible false, so no window is created; for example, command
            // "addsolution" gives the arguments " -help addsolution".
            STSADMNCommandRunner procRunner = new STSADMNCommandRunner(getSTSADMNCommandlineForCommand(""), " -help " + command, false);
            return procRunner;
        }

        public static STSADMNCommandRunner ExecuteCommand(string command)
        {
            // Operations pass visible true; the command text, with any parameters of its own, is
            // appended after " -o " exactly as given.
            STSADMNCommandRunner procRunner = new STSADMNCommandRunner(getSTSADMNCommandlineForCommand(""), " -o " + command, true);
            return procRunner;
        }
        #endregion

        #region ExecuteProcessReturnArgs class

        /// <summary>
        /// One result object filled from several threads: output lines from the output event, Error
        /// from ExecuteProcess, exit code and time from the Exited handler.
        /// </summary>
        public class ExecuteProcessReturnArgs
        {
            private readonly StringBuilder _Output = new StringBuilder();

            public void AppendOutputText(string data)
            {
                // Lines are appended without newlines, so Output is one run-together string; the
                // final null line appends nothing.
                _Output.Append(data);
            }

            public String Output
            {
                get { return _Output.ToString(); }
            }

            public String Error;
            public int ExitCode;
            public DateTime ExitTime;
        }

        #endregion

        private readonly ProcessStartInfo procStart;
        private readonly Process process;
        /// <summary>
        /// A single instance for the runner's lifetime; Result and the ProcessExited arguments both
        /// hand out this same object.
        /// </summary>
        private readonly ExecuteProcessReturnArgs _returnValue = new ExecuteProcessReturnArgs();
        // Set when the output's end (a null line) has arrived.
        private readonly System.Threading.ManualResetEvent _outputEnded = new System.Threading.ManualResetEvent(false);
        
        /// <summary>
        /// Only configures the process and starts nothing; UseShellExecute must be false for the
        /// stream redirection below to be allowed.
        /// </summary>
        public STSADMNCommandRunner(string processName, string arguments, bool visible)
        {
            procStart = new ProcessStartInfo();
            process = new Process();

            procStart.FileName = processName;
            procStart.Arguments = arguments;
            procStart.UseShellExecute = false;
            procStart.RedirectStandardOutput = true;
            procStart.RedirectStandardError = true;
            procStart.CreateNoWindow = !visible;

            // Without this, Exited would never fire and ProcessExited would never be raised.
            process.EnableRaisingEvents = true;
            process.StartInfo = procStart;

            process.OutputDataReceived += process_OutputDataReceived;
            process.Exited +=process_Exited;
        }

        /// <summary>
        /// Checked at call time, so a file removed after construction makes ExecuteProcess throw
        /// TargetDoesNotExistException rather than attempt a start.
        /// </summary>
        public bool CanStart
        {
            get { return File.Exists(procStart.FileName); }
        }

        public string CommandLine
        {
            get { return procStart.FileName; }
        }

     
        public ExecuteProcessReturnArgs Result
        {
            get { return _returnValue; }
        }
        public void ExecuteProcess(bool waitForExit)
        {
            if (CanStart)
            {
                try
                {
                    process.Start();
                    // Must follow Start; this begins the asynchronous stdout reads that feed
                    // process_OutputDataReceived and in the end signal _outputEnded.
                    process.BeginOutputReadLine();
                    // ReadToEnd blocks until the child closes stderr, so this call waits for the
                    // process even when waitForExit is false; read before waiting, stderr cannot
                    // fill and block the child.
                    string error = process.StandardError.ReadToEnd();
                    _returnValue.Error = error;
                    // WaitForExit without a timeout also waits until the asynchronous stdout
                    // reading has reached its end.
                    if (waitForExit)
                        process.WaitForExit();
                   
                }
                catch (Exception ex)
                {
                    // Any failure from starting or reading the streams is rewrapped, so callers
                    // see a single exception type.
                    throw new ProcessUnhandledException(ex);
                }
            }
            else
            {
                throw new TargetDoesNotExistException("Process does not exist",
                                                      procStart.FileName);
            }
        }

        void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Set before the append so the waiting Exited handler can go on once output is
            // complete.
            if (null == e.Data) _outputEnded.Set();
            _returnValue.AppendOutputText(e.Data);
        }

       

      
        #region IDisposable Members

        /// <summary>
        /// Close frees the handle and the redirected streams, so the runner can't report exit data
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            if(null!=process)
            {
                process.Close();
                process.Dispose();
            }
        }
        #endregion
        #region ProcessExited Event
        public delegate void ProcessExitedHandler(object sender, ProcessExetedEventArgs e);

        public class ProcessExetedEventArgs : EventArgs
        {
            public ExecuteProcessReturnArgs Data;
        }

        public event ProcessExitedHandler ProcessExited;

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, so handlers must marshal before
        /// touching controls. Handlers run after the output's last line has arrived.
        /// </summary>
        void process_Exited(object sender, EventArgs e1)
        {
            try
            {
                // Exited can fire before the last stdout lines are delivered, and waiting for the
                // null end marker keeps Output complete; if output never ends, this thread blocks
                // indefinitely.
                _outputEnded.WaitOne();
                // ExitCode and ExitTime throw InvalidOperationException once the process is no
                // longer available, for example after Dispose; that case is swallowed below and no
                // event is raised.
                _returnValue.ExitCode = process.ExitCode;
                _returnValue.ExitTime = process.ExitTime;
                if (null != ProcessExited)
                {
                    ProcessExetedEventArgs ee = new ProcessExetedEventArgs();
                    ee.Data = Result;
                    ProcessExited(this, ee); ;
                }
                else
                {
                    
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                // Other failures, including those thrown by handlers, are rewrapped and surface on
                // the thread-pool thread that raised Exited.
                throw new ProcessExitUnhandledException(ex);
            }
        }
        #endregion ProcessExited Event
    }
}
