// Stand-in for the BIM host's API (Autodesk.Revit.DB.Structure): how a family instance takes part in the structure.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural,
        Beam,
        Brace,
        Column,
        Footing
    }
}
