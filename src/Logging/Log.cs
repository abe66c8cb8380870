/*
 * Every WriteEntry overload, and FunctionBegin and FunctionEnd, ends in the string overload. It
 * stamps the message with the local time to the millisecond, keeps the line under a lock, writes
 * it to Trace and, once the window's list has a handle, posts it there with BeginInvoke, so
 * callers on listener threads never touch the control directly. The window is built on first show
 * and filled with every line kept so far.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace LiveEventLogListener.Logging
{
    /// <summary>
    /// Keeps the application's log entries, writes them to the trace listeners and shows them in a
    /// window while UIVisible is set.
    /// </summary>
    public class Log : ILogger
    {
        /// <summary>
        /// Every line is kept so that a window created later can show the whole history.
        /// </summary>
        private readonly List<string> _entries = new List<string>();
        private Form _window;
        private ListBox _list;

        public bool UIVisible
        {
            get { return null != _window && _window.Visible; }
            set
            {
                if (value)
                {
                    if (null == _window)
                    {
                        p_CreateWindow();
                    }
                    _window.Show();
                }
                else if (null != _window)
                {
                    _window.Hide();
                }
            }
        }

        public void FunctionBegin(string name)
        {
            WriteEntry("Begin " + name);
        }

        public void FunctionEnd(string name)
        {
            WriteEntry("End " + name);
        }

        public void WriteEntry(string format, params object[] args)
        {
            WriteEntry(string.Format(format, args));
        }

        public void WriteEntry(Exception ex)
        {
            // A null exception still writes a line rather than throwing.
            WriteEntry(null == ex ? "(no exception)" : ex.ToString());
        }

        public void WriteEntry(string message)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + message;
            lock (_entries)
            {
                _entries.Add(line);
            }
            Trace.WriteLine(line);

            // The field is copied so that the check and the BeginInvoke use the same control.
            ListBox list = _list;
            // BeginInvoke needs a window handle; before one exists, the list gets its lines from
            // _entries when it is built.
            if (null != list && list.IsHandleCreated)
            {
                list.BeginInvoke(new MethodInvoker(delegate { list.Items.Add(line); }));
            }
        }

        private void p_CreateWindow()
        {
            _window = new Form();
            _window.Text = "Application Log";
            _window.Width = 700;
            _window.Height = 400;
            _list = new ListBox();
            _list.Dock = DockStyle.Fill;
            _list.HorizontalScrollbar = true;
            _window.Controls.Add(_list);
            // Copied under the same lock WriteEntry uses, so a line added on another thread cannot
            // change the list mid-copy.
            lock (_entries)
            {
                _list.Items.AddRange(_entries.ToArray());
            }
            // Closing the window only hides it, so the menu item can show it again.
            _window.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Only a close by the user is cancelled; closing for any other reason still closes
                // the form.
                if (CloseReason.UserClosing == e.CloseReason)
                {
                    e.Cancel = true;
                    _window.Hide();
                }
            };
        }
    }
}
