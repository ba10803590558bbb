// Stand-in for the BIM host's API (Autodesk.Revit.DB): built-in parameters.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID,
        CURVE_IS_REFERENCE_LINE
    }
}
