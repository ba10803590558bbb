// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): a profile's display style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class ProfileStyle : StyleBase
    {
    }
}
