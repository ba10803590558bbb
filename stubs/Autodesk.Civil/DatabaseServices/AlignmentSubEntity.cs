// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a part of an alignment entity.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSubEntity : AlignmentGeometry
    {
    }
}
