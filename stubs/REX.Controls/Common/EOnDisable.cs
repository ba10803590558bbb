// Stand-in for the framework's WinForms control library (REX.Controls).
namespace REX.Controls.Common
{
    public enum EOnDisable
    {
    }
}
