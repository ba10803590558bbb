// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): who may read or write the
// entities of a schema.
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public
    }
}
