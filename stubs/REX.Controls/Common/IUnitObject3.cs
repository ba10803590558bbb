// Stand-in for the framework's WinForms control library (REX.Controls): the unit control interface as the bridge controls implement it.
namespace REX.Controls.Common
{
    public partial interface IUnitObject3 : IUnitObject
    {
    }
}
