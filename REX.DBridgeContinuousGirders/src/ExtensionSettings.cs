using Autodesk.REX.Framework;

namespace REX.DBridgeContinuousGirders
{
  /// <summary>
  /// The extension's framework settings; the bridge's own options are in the settings window.
  /// </summary>
  class ExtensionSettings : REXExtensionSettings
  {
    public ExtensionSettings(REXExtension Ext) : base(Ext)
    {
    }
  }
}
