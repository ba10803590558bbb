// Stand-in for the extension framework (Autodesk.REX.Framework): a user control of an extension.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXExtensionControl : UserControl
    {
        public REXExtensionControl()
        {
        }

        public REXExtensionControl(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; set; }

        public REXContext ThisContext
        {
            get { return ThisExtension == null ? null : ThisExtension.Context; }
        }

        public REXApplication ThisApplication
        {
            get { return ThisExtension == null ? null : ThisExtension.ThisApplication; }
        }
    }
}
