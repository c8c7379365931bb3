namespace CalraNia.Sdk.Samples.AdvancedLiveVideo.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        #region Private Fields

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        #endregion

        #region Public Properties

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        #endregion
    }
}
