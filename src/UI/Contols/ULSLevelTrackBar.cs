/*
 * A TrackBar held to five positions, 0 to 4, that map to the TraceSeverity levels None,
 * Unexpected, High, Medium and Verbose. Each position change sets SelectedValue and a tooltip
 * describing the level. Minimum and Maximum are hidden so that setting them through this type
 * restores 0 and 4 whatever value is given.
 */
using System;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols
{
    public class ULSLevelTrackBar : TrackBar
    {
        private Microsoft.SharePoint.Administration.TraceSeverity _value;

        private ToolTip toolTip = new ToolTip();

        public ULSLevelTrackBar()
            : base()
        {
            this.SmallChange= 1;
            this.LargeChange = 1;
            // One step per position, with range 0 to 4, so each keyboard or mouse step moves
            // exactly one severity level.
            this.SetRange(0, 4);

        }

        public Microsoft.SharePoint.Administration.TraceSeverity SelectedValue
        {
            get { return this._value; }
        }

        /// <summary>
        /// Runs on every position change, so _value and the tooltip are refreshed together before
        /// ValueChanged is raised. _value stays at its default until the first change.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {

            if (0 == Value)
            {
                _value = Microsoft.SharePoint.Administration.TraceSeverity.None;
                toolTip.SetToolTip(this, "Does not log any events");
            }

            // A Value of 0 was handled above and matches none of this chain, since it is not above
            // 4.
            if (1 == Value)
            {
                _value = Microsoft.SharePoint.Administration.TraceSeverity.Unexpected;
                toolTip.SetToolTip(this, "Logs only the unexpected events");
            }
            else if (2 == Value)
            {
                _value = Microsoft.SharePoint.Administration.TraceSeverity.High;
                toolTip.SetToolTip(this, "Logs unexpected events and High severity events");
            }
            else if (3 == Value)
            {
                _value = Microsoft.SharePoint.Administration.TraceSeverity.Medium;
                toolTip.SetToolTip(this, "Logs events which are of medium or above importance");
            }
            else if (4 == Value)
            {
                _value = Microsoft.SharePoint.Administration.TraceSeverity.Verbose;
                toolTip.SetToolTip(this, "Logs Verbosely - all events");
            }
            else if(Value > 4)
            {
                Value = 4;
            }

            base.OnValueChanged(e);
        }

        #region hide setting min & max
        new public int Minimum
        {
            get
            {
                return base.Minimum;
            }
            // The assigned value is ignored; the minimum is always reset to 0.
            set
            {
                base.Minimum = 0;
            }
        }

        new public int Maximum
        {
            get
            {
                return base.Maximum;
            }
            // The assigned value is ignored; the maximum is always reset to 4.
            set
            {
                base.Maximum = 4;
            }
        }

        /// <summary>
        /// Being private, this only hides SetRange inside the class; outside callers still reach
        /// TrackBar.SetRange.
        /// </summary>
        private void SetRange(int min, int max)
        {
            base.SetRange(min,max);
        }
        #endregion
    }
}
