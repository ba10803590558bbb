// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Colors): how a colour is given.
namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod
    {
        ByLayer,
        ByBlock,
        ByColor,
        ByAci,
        None
    }
}
