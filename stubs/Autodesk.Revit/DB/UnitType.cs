// Stand-in for the BIM host's API (Autodesk.Revit.DB): the kinds of quantity a document shows in units.
namespace Autodesk.Revit.DB
{
    public enum UnitType
    {
        UT_Length,
        UT_Angle
    }
}
