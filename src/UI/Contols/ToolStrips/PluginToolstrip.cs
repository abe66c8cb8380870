/*
 * A toolbar that shows one button per plugin and reports their clicks through a single ButtonClick
 * event. Populate makes each button with one shared private handler; a click builds
 * PluginClickEventArgs for that button's plugin and passes them through the handler to
 * ButtonClick, with the button as sender. RefreshButtonStatus enables or disables each button by
 * asking its plugin whether it can be invoked in the given context.
 */
using System;
using System.Windows.Forms;
using LiveEventLogListener.Plugins.Core;

namespace LiveEventLogListener.UI.Contols.ToolStrips
{
    internal class PluginToolstrip : ToolStrip
    {
        public event PluginEventHandler ButtonClick;
        private PluginEventHandler _handler;
        public PluginToolstrip()
        {

            // One delegate instance is created here and given to every button, so all clicks reach
            // PluginHandler_Invoke.
            this._handler = new PluginEventHandler(PluginHandler_Invoke);
        }

        /// <summary>
        /// Adds buttons without removing existing items, so populating twice shows each plugin
        /// twice; layout is suspended while they are added.
        /// </summary>
        public void Populate(PluginCollection items)
        {
            this.SuspendLayout();
            foreach (IPlugin p in items.Values)
            {
                PluginToolStripItem _item = new PluginToolStripItem(p, this._handler);
                this.Items.Add(_item);
            }
            this.ResumeLayout();
            this.Refresh();
        }

        private class PluginToolStripItem : ToolStripButton
        {
            public PluginToolStripItem(IPlugin p, PluginEventHandler onClick)
            {
                _p = p;
                this._handler = onClick;
                this.Text = p.Capabilities.UIElements.Text;
                this.ToolTipText = p.Capabilities.UIElements.ToolTip;
                this.Image = p.Capabilities.UIElements.Image;
                this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.Click += new EventHandler(this.PluginToolStripItem_Click);
            }

            private void PluginToolStripItem_Click(object sender, EventArgs e)
            {
                PluginClickEventArgs _e = new PluginClickEventArgs(this.Plugin);
                this._handler(this, _e);
            }

            public IPlugin Plugin
            {
                get { return _p; }
            }

            public void RefreshButtonStatus(PluginContext c)
            {
                // The plugin's canInvoke answer for this context is the only thing that sets
                // Enabled.
                this.Enabled = this.Plugin.canInvoke(c);
            }

            private readonly IPlugin _p;
            private readonly PluginEventHandler _handler;
        }

        private void PluginHandler_Invoke(object sender, PluginClickEventArgs e)
        {
            // With no subscriber the click is dropped without error.
            if (this.ButtonClick != null)
                ButtonClick(sender, e);
        }

        public void RefreshButtonStatus(PluginContext c)
        {
            // A null context leaves every button as it was.
            if (null != c)
            {
                // The foreach casts each item, so Items must hold only plugin buttons; any other
                // item kind throws InvalidCastException.
                foreach (PluginToolStripItem _item in this.Items)
                {
                    _item.RefreshButtonStatus(c);
                }
            }
        }
    }
}
