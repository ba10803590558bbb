// Stand-in for the extension framework (Autodesk.REX.Framework): an object belonging to an extension.
namespace Autodesk.REX.Framework
{
    public partial class REXExtensionObject
    {
        public REXExtensionObject(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; private set; }

        public REXContext ThisContext
        {
            get { return ThisExtension.Context; }
        }

        public REXApplication ThisApplication
        {
            get { return ThisExtension.ThisApplication; }
        }
    }
}
