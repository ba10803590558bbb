// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Ribbon): the palette holding the run-time ribbon.
namespace Autodesk.AutoCAD.Ribbon
{
    public partial class RibbonPaletteSet
    {
        private readonly Autodesk.Windows.RibbonControl ribbonControl = new Autodesk.Windows.RibbonControl();

        public Autodesk.Windows.RibbonControl RibbonControl
        {
            get { return ribbonControl; }
        }
    }
}
