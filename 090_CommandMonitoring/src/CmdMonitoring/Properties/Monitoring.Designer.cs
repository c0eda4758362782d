namespace CmdMonitoring.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    internal sealed partial class Monitoring : global::System.Configuration.ApplicationSettingsBase {
        
        private static Monitoring defaultInstance = ((Monitoring)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Monitoring())));
        
        public static Monitoring Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string AllowedCmd {
            get {
                return ((string)(this["AllowedCmd"]));
            }
        }
    }
}
