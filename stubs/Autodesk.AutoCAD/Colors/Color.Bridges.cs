// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Colors): a colour from a system colour.
namespace Autodesk.AutoCAD.Colors
{
    public partial class Color
    {
        public static Color FromColor(System.Drawing.Color color)
        {
            return FromRgb(color.R, color.G, color.B);
        }
    }
}
