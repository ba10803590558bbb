// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): an alignment's display style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class AlignmentStyle : StyleBase
    {
    }
}
