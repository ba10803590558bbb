// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Colors): how a colour is given, as flags.
namespace Autodesk.AutoCAD.Colors
{
    public sealed partial class Color
    {
        public bool IsByAci
        {
            get { return ColorMethod == ColorMethod.ByAci; }
        }

        public bool IsByColor
        {
            get { return ColorMethod == ColorMethod.ByColor; }
        }

        public bool IsByLayer
        {
            get { return ColorMethod == ColorMethod.ByLayer; }
        }
    }
}
