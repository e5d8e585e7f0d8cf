namespace SydaVan.SwiftSort.Properties
{
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
  {

    private static Settings defaultInstance;

    public static Settings Instance
    {
      get
      {
        if (defaultInstance == null)
          defaultInstance = (Settings)Synchronized(new Settings());
        return defaultInstance;
      }
    }

    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("SwiftSort")]
    public string ProgramName
    {
      get { return (string)this["ProgramName"]; }
    }
  }
}
