using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// A text box that tells when typing pauses for AfterKeyPressInterval milliseconds
    /// (TimoutElapsed) and when Enter is pressed (EnterPressed).
    /// </summary>
    public class TextBoxEx : TextBox
    {
        public delegate void TimeoutElapsedHandler(object sender, EventArgs e);
        public delegate void EnterPressedEventHandler(object sender, KeyEventArgs e);

        public event TimeoutElapsedHandler TimoutElapsed;
        public event EnterPressedEventHandler EnterPressed;

        private readonly Timer _timer = new Timer();

        public TextBoxEx()
        {
            _timer.Interval = 1000;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        [DefaultValue(1000)]
        public int AfterKeyPressInterval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        /// <summary>
        /// Each change restarts the wait, so the event comes once the text has stood still.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _timer.Stop();
            _timer.Start();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && null != EnterPressed)
            {
                _timer.Stop();
                EnterPressed(this, e);
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            if (null != TimoutElapsed)
            {
                TimoutElapsed(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
