// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the drawing unit systems.
namespace Autodesk.Civil.Settings
{
    public enum DrawingUnitType
    {
        Feet = 0,
        Meters = 1,
        Imperial = Feet,
        Metric = Meters,
    }
}
