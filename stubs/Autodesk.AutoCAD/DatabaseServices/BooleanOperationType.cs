// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the boolean operations of solids.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum BooleanOperationType
    {
        BoolUnite,
        BoolSubtract
    }
}
