// Stand-in for the extension framework (Autodesk.REX.Framework): the dialog showing an errors list.
namespace Autodesk.REX.Framework
{
    public partial interface IREXErrorsDialog
    {
        void Close();
    }
}
