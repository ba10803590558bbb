// Stand-in for the framework's WinForms control library (REX.Controls): rounding of the fractional part of a value.
namespace REX.Controls.Common
{
    public enum EFractialRound
    {
        None,
        Round,
        Floor,
        Ceiling
    }
}
