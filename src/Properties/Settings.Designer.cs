//------------------------------------------------------------------------------
// Strongly-typed settings class for Properties/Settings.settings.
//------------------------------------------------------------------------------

namespace LiveEventLogListener.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::LiveEventLogListener.Configuration.MonitoredMachineCollecton Monitored {
            get {
                return ((global::LiveEventLogListener.Configuration.MonitoredMachineCollecton)(this["Monitored"]));
            }
            set {
                this["Monitored"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\Program Files\\Common Files\\Microsoft Shared\\web server extensions\\12\\bin\\stsadm.exe")]
        public string STSADMPath {
            get {
                return ((string)(this["STSADMPath"]));
            }
        }
    }
}
