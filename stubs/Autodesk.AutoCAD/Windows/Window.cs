// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Windows): a document window.
namespace Autodesk.AutoCAD.Windows
{
    public partial class Window
    {
        public bool Visible { get; set; }
    }
}
