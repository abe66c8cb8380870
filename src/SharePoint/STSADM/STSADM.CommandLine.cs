/*
 * Runs one external process and collects its output, exit code and exit time into a result object.
 * The constructor sets up redirected standard output and error and subscribes to the process
 * events. ExecuteProcess then starts the process, reads output lines asynchronously into the
 * result, and reads all of standard error synchronously. When the process exits, the exit handler
 * waits for the last output line, records the exit data and raises ProcessExited. The static
 * factories only build runners for the STSADM path in the settings, so callers must still call
 * ExecuteProcess and later Dispose.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;
using LiveEventLogListener.SharePoint.STSADM.Exceptions;

namespace LiveEventLogListener.SharePoint.STSADM
{
    public class STSADMCommandRunner : IDisposable
    {
        /// <summary>
        /// Shared by the output handler and the exit handler, and returned from Result and in
        /// ProcessExited.
        /// </summary>
        public class ExecuteProcessReturnArgs
        {
            public string Error;
            public int ExitCode;
            public DateTime ExitTime;

            /// <summary>
            /// Lines are appended with no separator between them, so "a" then "b" gives an Output
            /// of "ab".
            /// </summary>
            public void AppendOutputText(string data)
            {
                _Output.Append(data);
            }

            public string Output
            {
                get { return _Output.ToString(); }
            }

            private readonly StringBuilder _Output = new StringBuilder();

        }
        public class ProcessExetedEventArgs : EventArgs
        {
            public ExecuteProcessReturnArgs Data;
        }

        public delegate void ProcessExitedHandler(object sender, ProcessExetedEventArgs e);
        public event ProcessExitedHandler ProcessExited;

        private readonly ProcessStartInfo procStart;
        private readonly Process process;

        private readonly ExecuteProcessReturnArgs _returnValue = new ExecuteProcessReturnArgs();

        // Set when the output's end (a null line) has arrived.
        private readonly System.Threading.ManualResetEvent _outputEnded = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Read once from the application settings when the type is first used.
        /// </summary>
        private static readonly string _pathToSTSADM = Properties.Settings.Default.STSADMPath;

        public STSADMCommandRunner(string processName, string arguments, bool visible)
        {
            procStart = new ProcessStartInfo();
            process = new Process();
            procStart.FileName = processName;
            procStart.Arguments = arguments;

            procStart.UseShellExecute = false;
            procStart.RedirectStandardOutput = true;
            procStart.RedirectStandardError = true;
            // The visible flag only decides whether a console window is created; output is
            // redirected in either case.
            procStart.CreateNoWindow = !visible;

            // Without this the Process never raises Exited, so process_Exited and ProcessExited
            // would not run.
            process.EnableRaisingEvents = true;

            process.StartInfo = procStart;

            process.OutputDataReceived += new DataReceivedEventHandler(this.process_OutputDataReceived);
            process.Exited += new EventHandler(process_Exited);
        }


        /// <summary>
        /// File.Exists tests only the given path, so a bare program name that would be found on the
        /// PATH gives false.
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

        /// <summary>
        /// Throws TargetDoesNotExistException when CanStart is false, and wraps any failure while
        /// starting, reading or waiting in ProcessUnhandledException.
        /// </summary>
        public void ExecuteProcess(bool waitForExit)
        {
            if (CanStart)
            {
                try
                {
                    process.Start();

                    // Must follow Start; from here each output line arrives in
                    // process_OutputDataReceived on another thread.
                    process.BeginOutputReadLine();

                    // Standard error is read synchronously to its end before any wait, so a child
                    // that fills that pipe is not left blocked; this call blocks until the process
                    // closes that stream, even when waitForExit is false.
                    _returnValue.Error = process.StandardError.ReadToEnd();

                    if(waitForExit) process.WaitForExit();
                }
                catch (Exception ex)
                {
                    throw new ProcessUnhandledException(ex);
                }
            }
            else
            {
                throw new TargetDoesNotExistException("Process does not exist", procStart.FileName);
            }
        }

        /// <summary>
        /// A null Data marks the end of standard output and releases the wait in process_Exited;
        /// appending the null afterwards adds no text.
        /// </summary>
        void process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (null == e.Data) _outputEnded.Set();
            this._returnValue.AppendOutputText(e.Data);
        }

        /// <summary>
        /// Raised on a thread-pool thread, so ProcessExited handlers run off the UI thread. They
        /// run after the output's last line has arrived.
        /// </summary>
        void process_Exited(object sender, EventArgs e1)
        {
            try
            {
                // Exited can fire before all output lines have been handled; waiting here makes
                // Result complete before ExitCode is read and handlers run.
                _outputEnded.WaitOne();
                this._returnValue.ExitCode = process.ExitCode;
                this._returnValue.ExitTime = process.ExitTime;
                if (null != ProcessExited)
                {
                    ProcessExetedEventArgs args = new ProcessExetedEventArgs();
                    args.Data = this.Result;
                    this.ProcessExited(this, args);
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
                throw new ProcessExitUnhandledException(ex);
            }
        }

        /// <summary>
        /// Both factories pass an empty command, so the process file name is the settings path
        /// itself.
        /// </summary>
        private static string getSTSADMCommandlineForCommand(string command)
        {
            return _pathToSTSADM + command;
        }

        public static STSADMCommandRunner GetHelpForCommand(string command)
        {
            // The help runner has no window; its arguments are " -help " followed by the command.
            STSADMCommandRunner result = new STSADMCommandRunner(getSTSADMCommandlineForCommand(""), " -help " + command, false);
            return result;
        }

        public static STSADMCommandRunner ExecuteCommand(string command)
        {
            // Command runs get a window, with arguments " -o " followed by the command text as
            // given.
            STSADMCommandRunner result = new STSADMCommandRunner(getSTSADMCommandlineForCommand(""), " -o " + command, true);
            return result;
        }

        /// <summary>
        /// Closes and releases the process; Result stays readable afterwards because its text lives
        /// in the StringBuilder.
        /// </summary>
        public void Dispose()
        {
            if (null != process)
            {
                process.Close();
                process.Dispose();
            }
        }
    }
}
