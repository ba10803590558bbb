// Stand-in for the CAD host's .NET API. (Windows): a document window.
namespace Autodesk.AutoCAD.Windows
{
    public partial class Window
    {
        public bool Visible { get; set; }
    }
}
