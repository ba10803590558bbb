// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's settings.
namespace Autodesk.REX.Framework
{
    public partial class REXExtensionSettings
    {
        public REXExtensionSettings()
        {
        }

        public REXExtensionSettings(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; private set; }
    }
}
