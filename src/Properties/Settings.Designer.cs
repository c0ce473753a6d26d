namespace SELDAREL.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Encrypted text of the connection string after "Data Source=" (see CryptorEngine).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AMwfIF50FFOL+0kFAmnur7rwFnexeg+6z4/yreCpizkxcPpx/GK9DAWBjQrCzDjDsxqg8noZjHVatPLPoSIcc5RbJQumMDO7XDGOZTW67Fid9IsklUYTLo2ANR5lKQsL")]
        public string SELDARELConnection
        {
            get { return ((string)(this["SELDARELConnection"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SELDAREL")]
        public string TempFolder
        {
            get { return ((string)(this["TempFolder"])); }
        }
    }
}
