// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): the components of a shape style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum ShapeDisplayStyleType
    {
        Border = 0,
        AreaFill = 1,
    }
}
