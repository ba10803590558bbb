// Stand-in for the framework's WinForms control library (REX.Controls): a unit-aware value validator.
namespace REX.Controls.Common
{
    public delegate bool UserValidation(double value, IUnitObject unitObject);
}
