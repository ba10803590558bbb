// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Ribbon): the host's ribbon at run time; there is no
// ribbon renderer here, the palette only holds the tabs added to it.
namespace Autodesk.AutoCAD.Ribbon
{
    public static partial class RibbonServices
    {
        private static readonly RibbonPaletteSet paletteSet = new RibbonPaletteSet();

        public static RibbonPaletteSet RibbonPaletteSet
        {
            get { return paletteSet; }
        }
    }
}
