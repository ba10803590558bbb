// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): kinds of alignment entities.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentEntityType
    {
        Line = 257,
        Arc = 258,
        Spiral = 259,
    }
}
