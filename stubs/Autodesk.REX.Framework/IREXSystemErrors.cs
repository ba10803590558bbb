// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's errors list.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial interface IREXSystemErrors
    {
        int Count { get; }

        /// <summary>Whether the list holds an error (not only warnings and information).</summary>
        bool Is { get; }

        void AddError(string name, string description, object tag, REXErrorLevel level);

        void Clear();

        void Close();

        void Show(bool modal, IWin32Window owner);
    }
}
