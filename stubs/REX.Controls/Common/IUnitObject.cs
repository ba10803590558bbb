// Stand-in for the framework's WinForms control library (REX.Controls): a control holding a value in units, which the
// framework's DFM formats, parses and validates.
namespace REX.Controls.Common
{
    public partial interface IUnitObject
    {
        string Text { get; }

        double GetValue();

        void SetUserValidation(UserValidation userValidation);
    }
}
