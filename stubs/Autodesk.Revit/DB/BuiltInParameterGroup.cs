// Stand-in for the BIM host's API (Autodesk.Revit.DB): the group a parameter is shown in.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameterGroup
    {
        INVALID,
        PG_DATA,
        PG_MATERIALS,
        PG_GEOMETRY,
        PG_CONSTRAINTS,
        PG_TEXT
    }
}
