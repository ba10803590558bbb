// Stand-in for the BIM host's API (Autodesk.Revit.DB): what a parameter means.
namespace Autodesk.Revit.DB
{
    public enum ParameterType
    {
        Invalid,
        Text,
        Integer,
        Number,
        Length,
        Area,
        Volume,
        Angle,
        Material,
        YesNo
    }
}
