namespace SPOT.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\Database\\SPOT.mdb;Persist Security Info=True;Jet OLEDB:Datab" +
            "ase Password=ENCRYPTED_PASSWORD_PLACEHOLDER;Provider=Microsoft.Jet.OLEDB.4.0;")]
        public string myDbConnection {
            get {
                return ((string)(this["myDbConnection"]));
            }
        }
    }
}
