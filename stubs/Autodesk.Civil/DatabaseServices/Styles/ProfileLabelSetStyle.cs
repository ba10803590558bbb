// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): the set of labels put on a profile.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class ProfileLabelSetStyle : StyleBase
    {
    }
}
