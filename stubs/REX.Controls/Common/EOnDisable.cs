// Stand-in for the framework's WinForms control library (REX.Controls): what an edit box shows when disabled.
namespace REX.Controls.Common
{
    public enum EOnDisable
    {
        None,
        Clear,
        Gray
    }
}
