/*
 * Defines a Windows service registered as SharePointLoggingSpyService that accepts pause, continue
 * and shutdown requests. Its start and stop handlers do nothing, and pause and continue simply
 * defer to ServiceBase.
 */
using System.ServiceProcess;
using System.Windows.Forms;
using LiveEventLogListener.UI;
using System.ComponentModel;

namespace LiveEventLogListener.Service
{
    class SharePointLoggingSpyService:ServiceBase
    {
        private System.ComponentModel.IContainer components = null;

        public SharePointLoggingSpyService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose and only if one exists, then
        /// lets ServiceBase free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {                        
            this.CanPauseAndContinue=true;
            this.CanShutdown=true;
            this.ServiceName="SharePointLoggingSpyService";
        }


        protected override void OnStart(string[] args)
        {
        }

        protected override void OnStop()
        {
        }

        protected override void OnContinue()
        {
            base.OnContinue();
        }

        protected override void OnPause()
        {
            base.OnPause();          
        }
    }
}
