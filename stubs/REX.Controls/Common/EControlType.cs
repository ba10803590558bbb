// Stand-in for the framework's WinForms control library (REX.Controls): the kind of value an edit box takes.
namespace REX.Controls.Common
{
    public enum EControlType
    {
        Double,
        Integer,
        Text
    }
}
