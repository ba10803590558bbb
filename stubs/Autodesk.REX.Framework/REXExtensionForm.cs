// Stand-in for the extension framework (Autodesk.REX.Framework): the window of an extension, holding its main control.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXExtensionForm : Form
    {
        public REXExtensionForm(REXExtension extension)
        {
            ThisExtension = extension;
            Width = 1000;
            Height = 700;
            MainControl = new REXExtensionMainControl(extension);
            Controls.Add(MainControl);
        }

        public REXExtension ThisExtension { get; private set; }

        public REXExtensionMainControl MainControl { get; private set; }
    }
}
