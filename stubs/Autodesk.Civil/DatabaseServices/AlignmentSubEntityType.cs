// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): kinds of alignment sub-entities.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentSubEntityType
    {
        Line = 0,
        Arc = 1,
        Spiral = 2,
    }
}
