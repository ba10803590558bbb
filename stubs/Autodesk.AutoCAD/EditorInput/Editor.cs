// Stand-in for the CAD host's .NET API.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
    }
}
