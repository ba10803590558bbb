// Stand-in for the BIM host's API (Autodesk.Revit.DB): categories of elements.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID,
        OST_Mass,
        OST_GenericModel,
        OST_Levels
    }
}
